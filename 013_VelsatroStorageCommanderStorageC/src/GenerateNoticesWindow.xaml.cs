/*
 * Drives a WPF window where the user picks contracts of one location and a single notice or
 * text-message template, then asks the service to generate a document for each chosen contract.
 * Three BackgroundWorkers keep the service calls off the UI thread: one loads the notice list when
 * the window loads, one reloads the contract list when inactive contracts are shown, and one
 * generates documents while a status window shows progress and passes on cancellation. Each DoWork
 * fills a private field that its RunWorkerCompleted handler moves into a bound property or onward,
 * and the generated items are joined back to their contracts and shown in a GeneratedDocsWindow.
 * Closing is refused while any worker is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for GenerateNoticesWindow.xaml
    /// </summary>
    public partial class GenerateNoticesWindow : Window
    {
        /// <summary>
        /// Progress payload passed from the notice worker to ProgressChanged as UserState; Current
        /// is the 1-based group being requested and Total the number of groups.
        /// </summary>
        public class ProgressInfo
        {
            public int Current { get; set; }
            public int Total { get; set; }
        }

        /// <summary>
        /// Registered as a dependency property, so replacing the whole array raises WPF change
        /// notification for bindings; the filter, select and sort handlers all work on this array
        /// and its default collection view.
        /// </summary>
        private static DependencyProperty ContractItemsProperty = System.Windows.DependencyProperty.Register("ContractItems", typeof(MyContracts[]), typeof(GenerateNoticesWindow));
        public MyContracts[] ContractItems
        {
            get { return (MyContracts[])GetValue(ContractItemsProperty); }
            set { SetValue(ContractItemsProperty, value); }
        }

        /// <summary>
        /// Dependency property holding every notice template; the two list views split it by
        /// NoticeType through the Filter_Messages and Filter_Notices handlers.
        /// </summary>
        private static DependencyProperty NoticesProperty = System.Windows.DependencyProperty.Register("Notices", typeof(_Notice[]), typeof(GenerateNoticesWindow));
        public _Notice[] Notices
        {
            get { return (_Notice[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        }

        public GenerateNoticesWindow()
        {
            InitializeComponent();
            IsCancelled = false;
        }

        /// <summary>
        /// Written on the UI thread by ProgressChanged and read by the notice worker at the start
        /// of each group, so a cancel takes effect only between service calls.
        /// </summary>
        private bool IsCancelled = false;

        /// <summary>
        /// Must be set before the contract reload runs, because _workerContracts_DoWork reads
        /// Location.LocationId and the value is also passed to GeneratedDocsWindow.
        /// </summary>
        public _Location Location;
        /// <summary>
        /// Hand-off fields: each worker's DoWork writes one of these on the background thread and
        /// the matching RunWorkerCompleted reads it back on the UI thread.
        /// </summary>
        private _ContractListItem[] _contracts;
        private _Notice[] _notices;
        private _QueueItem[] _qItems;
        /// <summary>
        /// Id of the chosen notice or message, captured on the UI thread before the notice worker
        /// starts, so later selection changes do not affect a run in progress.
        /// </summary>
        private Guid _selectedNoticeId;

        /// <summary>
        /// Snapshot of ContractItems taken when generation starts; the worker reads selection flags
        /// from it instead of touching the dependency property from a background thread, and it is
        /// cleared when the run completes.
        /// </summary>
        MyContracts[] _tempContracts;

        System.ComponentModel.BackgroundWorker _worker = null;    // Notices
        System.ComponentModel.BackgroundWorker _workerNotice = null;
        System.ComponentModel.BackgroundWorker _workerContracts = null;

        ApplicationInsightWindow aiw;
        /// <summary>
        /// Created anew for each generation run; ProgressChanged and RunWorkerCompleted assume it
        /// is non-null whenever the notice worker is running.
        /// </summary>
        GenerateNoticeStatusWindow statusWindow;

        #region Notice Doc Generator Properties

        /// <summary>
        /// Text on the Status box for the document generator
        /// </summary>
        public string textProgressCount
        {
            // Falls back to a placeholder until a status window exists, because the text lives on
            // that window's control.
            get
            {
                if (statusWindow != null)
                {
                    return statusWindow.textProgressCount.Text;
                }
                else
                {
                    return "Starting...";
                }
            }
            // Writes before a status window exists are dropped.
            set
            {
                if (statusWindow != null)
                {
                    statusWindow.textProgressCount.Text = value;
                }
            }
        }



        #endregion
        #region BackgroundWorker
        /// <summary>
        /// Runs on the worker thread; a failed call is logged and leaves _notices at its prior
        /// value, which the completed handler then publishes.
        /// </summary>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _notices = App.estClient.GetNotices(App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }


        /// <summary>
        /// Pairs with the WaitCursorChange() call made just before this worker starts in
        /// Window_Loaded.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);
            Notices = _notices;
            // Cleared after publishing so the field only carries data between DoWork and this
            // handler.
            _notices = null;
        }
        void _workerContracts_DoWork(object sender, DoWorkEventArgs e)
        {
            // Fetches contracts for the single current location; this runs only when the
            // show-inactive box is checked.
            _contracts = App.estClient.GetContractListItemsByLocation(new Guid[] { Location.LocationId }, true, true, App.RegistrationAuthorization);
        }
        void _workerContracts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            // A null result leaves the current ContractItems in place.
            if (_contracts != null)
            {
                List<MyContracts> list = new List<MyContracts>();
                foreach (_ContractListItem item in _contracts)
                {
                    // Every reloaded contract starts unselected, so a reload discards all earlier
                    // selections.
                    list.Add(new MyContracts(item, false));
                }
                ContractItems = list.ToArray();
            }
            // Refresh re-runs CollectionViewSource_Filter so the new show-inactive state is
            // applied to the view.
            var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
            if (cv != null)
            {
                cv.Refresh();
            }
        }
        /// <summary>
        /// Builds groups of contract ids from the selected contracts, requests documents for each
        /// group in turn, and stores the usable queue items in _qItems for the completed handler.
        /// </summary>
        void _workerNotice_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<Guid> pendingListTemp = new List<Guid>();
                var pendingList = new List<Guid[]>();

                // Get Selected Contracts, 1 at a time
                int count = 0;
                foreach (var item in _tempContracts)
                {
                   // Settings from user input
                   if (item.IsSelected)
                   {
                        pendingListTemp.Add(item.ContractListItem.ContractId);
                        count++;
                    }
                    // Because count is reset whenever it reaches 1, every selected contract
                    // becomes its own group; selecting 3 contracts gives 3 arrays of one id, and
                    // thus 3 service calls.
                    if (count == 1)
                   {
                       pendingList.Add(pendingListTemp.ToArray());
                       pendingListTemp.Clear();
                       count = 0;
                   }
                }

                if (count > 0)
                {
                    pendingList.Add(pendingListTemp.ToArray());
                }

                // Request a document for each group of contracts
                var qItems = new List<_QueueItem>();
                var iCounter = 0;

                App.DoEvents();
                foreach (var pendings in pendingList)
                {
                    // Returning false through e.Result tells the completed handler to skip showing
                    // results.
                    if (IsCancelled)
                    {
                        e.Result = false;
                        return;
                    }
                    iCounter++;
                    var pi = new ProgressInfo { Current = iCounter, Total = pendingList.Count };
                    // The decimal cast avoids integer division, which would give 0 until the last
                    // group; with 3 of 8 groups done the value is 0.375 * 100 = 37.5, truncated to
                    // 37.
                    _workerNotice.ReportProgress((int)(((decimal)iCounter / (decimal)pendingList.Count) * 100), pi);

                    App.DoEvents();
                    _QueueItem[] itemsTemporaryStorage;
                    var startTime = DateTime.Now;
                    try
                    {
                        itemsTemporaryStorage = App.estClient.GenerateNoticesWithHistory(
                            pendings,
                            _selectedNoticeId,
                            Guid.Empty,
                            false,
                            App.RegistrationAuthorization);
                    }
                    catch (Exception ex)
                    {
                        // Measures how long the failed call ran so the log shows whether it ended
                        // quickly or after a long wait; the loop then moves on to the next group.
                        String totalSeconds = (DateTime.Now - startTime).TotalSeconds.ToString("N2");
                        App.LogError(ex);
                        App.Log(totalSeconds + " seconds taken before error.");
                        continue;
                    }

                    if (itemsTemporaryStorage != null && itemsTemporaryStorage.Length > 0)
                    {
                        foreach (_QueueItem qItem in itemsTemporaryStorage)
                        {
                            // Only items with printable content are kept; items returned without
                            // content are logged by contract and notice id and left out of the
                            // results.
                            if (qItem.ItemToPrint != null && qItem.ItemToPrint.Length > 0)
                            {
                                qItems.Add(qItem);
                            }
                            else
                            {
                                App.LogError("Error generating notice for contract " + qItem.ContractId.ToString() + ". Notice ID: " + qItem.NoticeId.ToString(), true);
                            }
                        }
                    }

                    // This second report passes an int as UserState, so the ProgressInfo cast in
                    // ProgressChanged yields null and the bar and text keep their values; it still
                    // lets the handler poll for cancellation after the call.
                    _workerNotice.ReportProgress((int)(((decimal)iCounter / (decimal)pendingList.Count) * 100), pendingList.Count);
                }

                // Not reached when cancelled, so _qItems keeps whatever a previous run left; the
                // completed handler returns before reading it in that case.
                _qItems = qItems.ToArray();

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Runs on the UI thread, which makes it the place where the status window's cancel flag is
        /// copied into IsCancelled for the worker to see.
        /// </summary>
        void _workerNotice_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (statusWindow.IsCancelled)
            {
                IsCancelled = true;
            }
            var pi = e.UserState as ProgressInfo;
            if (pi != null)
            {
                // A Total of 0 would give a zero-width range, so the maximum is held at 1 at
                // least.
                statusWindow.processDocs.Maximum = pi.Total == 0 ? 1 : (int)pi.Total;
                statusWindow.processDocs.Value = pi.Current;
                statusWindow.textProgressCount.Text = string.Format("Generating document {0} of {1}...", pi.Current, pi.Total);
            }
        }

        /// <summary>
        /// Closes the status window, then matches generated items to contracts and opens the
        /// results window; the finally block re-enables the button on every path, including the
        /// early cancel return.
        /// </summary>
        void _workerNotice_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (statusWindow.IsVisible)
            {
                // Resets the flag before closing so the window's own close handling sees a normal
                // close.
                statusWindow.IsCancelled = false;
                statusWindow.Close();
            }

            try
            {
                // Result is only set on cancel; a normal run leaves it null and falls through.
                if (e.Result != null)
                {
                    if (!(bool)e.Result)
                    {
                        return;
                    }
                }

                if (_qItems != null && _qItems.Length > 0)
                {
                    IEnumerable<MyQueueItem> joinedItems;
                    if(listNotices.SelectedItem != null)
                    {
                        // Inner join on ContractId: each queue item is paired with its contract
                        // from the current ContractItems, and items with no matching contract are
                        // dropped; the title comes from whichever list is selected now.
                        joinedItems =
                        _qItems.Join(
                            ContractItems,
                            u => u.ContractId,
                            s => s.ContractListItem.ContractId,
                            (u, s) => new MyQueueItem(((_Notice)listNotices.SelectedItem).Title, u, s.ContractListItem));
                    }
                    else
                    {
                        joinedItems =
                        _qItems.Join(
                            ContractItems,
                            u => u.ContractId,
                            s => s.ContractListItem.ContractId,
                            (u, s) => new MyQueueItem(((_Notice)listMessages.SelectedItem).Title, u, s.ContractListItem));
                    }


                    // A non-empty _qItems can still join to nothing if ContractItems was reloaded
                    // while generation ran.
                    if (joinedItems != null && joinedItems.Count() > 0)
                    {
                        var generatedWindow = new GeneratedDocsWindow();
                        generatedWindow.Owner = this;
                        generatedWindow.Location = Location;
                        generatedWindow.QueueItems = joinedItems.ToArray();
                        generatedWindow.Show();
                    }
                    else
                    {
                        App.MessageBoxShow("There was an issue combining generated notices and contracts, please retry or contact Tech Support.");
                    }
                }
                else
                {
                    App.MessageBoxShow("Error.  No documents generated.");
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                // Drops the snapshot so the next run captures fresh selections.
                _tempContracts = null;
                buttonGenNotices.IsEnabled = true;
            }
        }

        #endregion
        /// <summary>
        /// Clearing the text raises TextChanged, whose handler refreshes the view and removes the
        /// search filter.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            textboxSearchContract.Text = "";
        }
        /// <summary>
        /// Validates that at least one contract and one notice or message is chosen, captures the
        /// inputs, opens the status window and starts the notice worker; the button stays disabled
        /// until the worker completes.
        /// </summary>
        private void buttonGenNotices_Click(object sender, RoutedEventArgs e)
        {
            buttonGenNotices.IsEnabled = false;
            // Lets the disabled state render before the rest of the handler runs on the UI thread.
            App.DoEvents();

            var found = false;
            foreach (var item in ContractItems)
            {
                if (item.IsSelected)
                {
                    found = true;
                    break;
                }
            }
            if (found == false)
            {
                App.MessageBoxShow("Please select at least one contract.");
                this.listContracts.Focus();
                buttonGenNotices.IsEnabled = true;
                return;
            }
            // If neither list has a selection the button is re-enabled without any message.
            if (listNotices.SelectedItem != null || listMessages.SelectedItem != null)
            {
                _tempContracts = ContractItems;

                // listNotices wins when both have a selection, though the two selection handlers
                // keep at most one selected.
                if (listNotices.SelectedItem != null) _selectedNoticeId = ((_Notice)listNotices.SelectedItem).NoticeId;
                else _selectedNoticeId = ((_Notice)listMessages.SelectedItem).NoticeId;


                IsCancelled = false;
                statusWindow = new GenerateNoticeStatusWindow();
                statusWindow.Owner = this;
                statusWindow.processDocs.Value = 0;
                statusWindow.Show();

                // The status window must exist first, because ProgressChanged and
                // RunWorkerCompleted read it without a null check.
                _workerNotice.RunWorkerAsync();
            }
            else
            {
                buttonGenNotices.IsEnabled = true;
            }
        }
        /// <summary>
        /// Marks the second press of a double click as handled so a fast double click cannot start
        /// generation a second time.
        /// </summary>
        private void buttonGenNotices_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.ClickCount > 1)
            {
                e.Handled = true;
            }
        }
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Adds autopay contracts to the selection without clearing others; Refresh is needed
        /// because MyContracts raises no change notification, and it re-runs the filter so newly
        /// selected items become visible.
        /// </summary>
        private void ButtonSelectAutopays_Click(object sender, RoutedEventArgs e)
        {
            if (ContractItems != null)
            {
                foreach (var item in ContractItems)
                {
                    if (item.ContractListItem.AutoPay)
                    {
                        item.IsSelected = true;
                    }
                }
                var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
            }
        }
        /// <summary>
        /// Adds non-autopay contracts to the selection, leaving existing selections as they are.
        /// </summary>
        private void ButtonSelectNonAutopays_Click(object sender, RoutedEventArgs e)
        {
            if (ContractItems != null)
            {
                foreach (var item in ContractItems)
                {
                    if (!item.ContractListItem.AutoPay)
                    {
                        item.IsSelected = true;
                    }
                }
                var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
            }
        }
        /// <summary>
        /// Adds every contract with a positive balance; zero and credit balances are not selected.
        /// </summary>
        private void ButtonSelectPastDue_Click(object sender, RoutedEventArgs e)
        {
            if (ContractItems != null)
            {
                foreach (var item in ContractItems)
                {
                    if (item.ContractListItem.Balance > 0)
                    {
                        item.IsSelected = true;
                    }
                }
                var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
            }
        }
        /// <summary>
        /// Unchecking deselects inactive contracts so the filter can hide them, since selected
        /// items are always shown; checking reloads the list from the service, which clears every
        /// selection.
        /// </summary>
        private void checkShowInactive_Click(object sender, RoutedEventArgs e)
        {
            if (checkShowInactive.IsChecked == false)
            {
                foreach (var item in ContractItems)
                {
                    if (!item.ContractListItem.Active)
                    {
                        item.IsSelected = false;
                    }
                }
                var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
                return;
            }
            App.WaitCursorChange();
            _workerContracts.RunWorkerAsync();
        }
        /// <summary>
        /// Decides which contracts the list shows: selected ones always, inactive ones only when
        /// the box is checked, and otherwise those matching the search text.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, System.Windows.Data.FilterEventArgs e)
        {
            var selectedContracts = e.Item as MyContracts;
            if (selectedContracts == null) return;
            if (selectedContracts.IsSelected == true)
            {
                e.Accepted = true;
                return;
            }

            // Active Filter
            if (!checkShowInactive.IsChecked.Value)
            {
                // The null-conditional keeps a contract with no ContractListItem from being hidden
                // here, since null compares unequal to false.
                if (selectedContracts.ContractListItem?.Active == false)
                {
                    e.Accepted = false;
                    return;
                }
            }
            // Search text filter
            if (textboxSearchContract.Text.Trim().Length > 0)
            {
                e.Accepted = selectedContracts.ContractListItem.BusinessName.IndexOf(textboxSearchContract.Text, StringComparison.OrdinalIgnoreCase) >= 0;
                if (!e.Accepted)
                {
                    if (selectedContracts.ContractListItem.LastName.IndexOf(textboxSearchContract.Text, StringComparison.OrdinalIgnoreCase) >= 0 ||
                         selectedContracts.ContractListItem.FirstName.IndexOf(textboxSearchContract.Text, StringComparison.OrdinalIgnoreCase) >= 0
                        )
                    {
                        e.Accepted = true;
                    }
                }
                if (!e.Accepted)
                {
                    if (selectedContracts.ContractListItem.UnitName.IndexOf(textboxSearchContract.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        e.Accepted = true;
                    }
                }
                if (!e.Accepted)
                {
                    if (selectedContracts.ContractListItem.PrimaryPhoneNumber.IndexOf(textboxSearchContract.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        e.Accepted = true;
                        return;
                    }
                }
            }
            else
            {
                e.Accepted = true;
            }
        }
        /// <summary>
        /// Keeps only text-message templates for the messages list.
        /// </summary>
        private void CollectionViewSource_Filter_Messages(object sender, FilterEventArgs e)
        {
            if (((_Notice)e.Item).NoticeType == EnumNoticeType.TextMessage)
                e.Accepted = true;
            else
                e.Accepted = false;
        }
        /// <summary>
        /// Keeps every template that is not a text message for the notices list.
        /// </summary>
        private void CollectionViewSource_Filter_Notices(object sender, FilterEventArgs e)
        {
            if (((_Notice)e.Item).NoticeType != EnumNoticeType.TextMessage)
                e.Accepted = true;
            else
                e.Accepted = false;
        }
        /// <summary>
        /// Clears the other list so only one template, notice or message, is selected at a time.
        /// </summary>
        private void listMessages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listMessages.SelectedItem != null)
            {
                listNotices.SelectedIndex = -1;
            }
        }
        private void listNotices_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listNotices.SelectedItem != null)
            {
                listMessages.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Deselects everything; the refresh lets the filter hide inactive contracts that stayed
        /// visible only because they were selected.
        /// </summary>
        private void radioClearAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (var item in ContractItems)
            {
                item.IsSelected = false;
            }
            var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
            if (cv != null)
            {
                cv.Refresh();
            }
        }
        private void radioSelectAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (var item in ContractItems)
            {
                if (checkShowInactive.IsChecked == false)
                {
                    // With inactive contracts hidden, this selects only active ones and also
                    // deselects any selected inactive ones.
                    item.IsSelected = item.ContractListItem.Active;
                }
                else
                {
                    item.IsSelected = true;
                }
            }
            var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
            if (cv != null)
            {
                cv.Refresh();
            }
        }
        /// <summary>
        /// Replaces the sort order with three keys; DeferRefresh makes the view re-sort once when
        /// the using block ends instead of after each change.
        /// </summary>
        private void radioSort_Click(object sender, RoutedEventArgs e)
        {
            if (listContracts.Items != null) 
            {
                var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
                if (cv != null)
                {
                    if (radioByUnit.IsChecked == true)
                    {
                        using (cv.DeferRefresh())
                        {
                            // clear existing sorts
                            cv.SortDescriptions.Clear();

                            cv.SortDescriptions.Add(new SortDescription("ContractListItem.UnitSort", ListSortDirection.Ascending));
                            cv.SortDescriptions.Add(new SortDescription("ContractListItem.LastName", ListSortDirection.Ascending));
                            cv.SortDescriptions.Add(new SortDescription("ContractListItem.FirstName", ListSortDirection.Ascending));
                        }
                    }
                    else if (radioByCustomer.IsChecked == true)
                    {
                        using (cv.DeferRefresh())
                        {
                            // clear existing sorts
                            cv.SortDescriptions.Clear();

                            cv.SortDescriptions.Add(new SortDescription("ContractListItem.LastName", ListSortDirection.Ascending));
                            cv.SortDescriptions.Add(new SortDescription("ContractListItem.FirstName", ListSortDirection.Ascending));
                            cv.SortDescriptions.Add(new SortDescription("ContractListItem.UnitSort", ListSortDirection.Ascending));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each keystroke re-runs the filter over the whole list.
        /// </summary>
        private void textboxSearchContract_TextChanged(object sender, TextChangedEventArgs e)
        {
            var cv = System.Windows.Data.CollectionViewSource.GetDefaultView(listContracts.ItemsSource) as ListCollectionView;
            if (cv != null)
            {
                cv.Refresh();
            }
        }
        /// <summary>
        /// Refuses to close while any worker is busy, and otherwise unhooks and disposes each
        /// worker so its completed handler cannot run against a closed window.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {

            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                    _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                    _worker.Dispose();
                    _worker = null;
                }
            }
            if (_workerNotice != null)
            {
                // The contract worker is also checked here, so the notice worker is not disposed
                // while a reload is still running.
                if (_workerNotice.IsBusy || (_workerContracts != null && _workerContracts.IsBusy))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    _workerNotice.DoWork -= new DoWorkEventHandler(_workerNotice_DoWork);
                    _workerNotice.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_workerNotice_RunWorkerCompleted);
                    _workerNotice.ProgressChanged -= new ProgressChangedEventHandler(_workerNotice_ProgressChanged);
                    _workerNotice.Dispose();
                    _workerNotice = null;
                }
            }
            if (_workerContracts != null)
            {
                if (_workerContracts.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    _workerContracts.DoWork -= new DoWorkEventHandler(_workerContracts_DoWork);
                    _workerContracts.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_workerContracts_RunWorkerCompleted);
                    _workerContracts.Dispose();
                    _workerContracts = null;
                }
            }
            // Restores the cursor in case a worker started with a wait cursor.
            App.WaitCursorChange(true);

            aiw.PostPageView();

            Application.Current.MainWindow.Focus();
        }
        /// <summary>
        /// Owner must be set before the window loads, since its icon is copied; the notice list
        /// starts loading at once, while the other two workers are only set up here and started by
        /// button clicks.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("Generate Notices");
            #region _worker
            App.WaitCursorChange();
            _worker = new System.ComponentModel.BackgroundWorker();

            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.RunWorkerAsync();

            _workerNotice = new System.ComponentModel.BackgroundWorker();
            // Without this flag ReportProgress throws, so it must be set before the worker runs.
            _workerNotice.WorkerReportsProgress = true;

            _workerNotice.DoWork += new DoWorkEventHandler(_workerNotice_DoWork);
            _workerNotice.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerNotice_RunWorkerCompleted);
            _workerNotice.ProgressChanged += new ProgressChangedEventHandler(_workerNotice_ProgressChanged);

            _workerContracts = new System.ComponentModel.BackgroundWorker();

            _workerContracts.DoWork += new DoWorkEventHandler(_workerContracts_DoWork);
            _workerContracts.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerContracts_RunWorkerCompleted);
            #endregion


        }
    }
    /// <summary>
    /// Pairs a contract with a selection flag for the list; the plain properties raise no change
    /// notification, which is why the handlers refresh the collection view after changing
    /// IsSelected.
    /// </summary>
    public class MyContracts
    {
        public MyContracts(_ContractListItem c, bool s)
        {
            _c = c;
            _s = s;
        }

        private _ContractListItem _c;
        public _ContractListItem ContractListItem
        {
            get { return _c; }
            set { _c = value; }
        }

        private bool _s;
        public bool IsSelected
        {
            get { return _s; }
            set { _s = value; }
        }
    }
    /// <summary>
    /// Read-only pairing of one generated queue item with its contract and the title of the
    /// template used, handed to GeneratedDocsWindow; IsSelected starts false and is the only
    /// settable member.
    /// </summary>
    public class MyQueueItem
    {
        public MyQueueItem(string title, _QueueItem q, _ContractListItem c)
        {
            _q = q;
            _c = c;
            _title = title;
        }

        private _ContractListItem _c;
        public _ContractListItem cItem
        {
            get { return _c; }
        }

        private bool _selected;
        public bool IsSelected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        private _QueueItem _q;
        public _QueueItem qItem
        {
            get { return _q; }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
        }
    }
}
