/*
 * Lets the user pick contracts and schedule them for auction on a chosen date, with an optional
 * notice and an optional fee. On load it wraps each item of Contracts in a SelectContracts with
 * its flag off and stores the array in ContractList, which every button handler then walks.
 * CollectionViewSource_Filter accepts only active contracts that qualify for auction. Because
 * SelectContracts raises no change notification, select-all and clear-all refresh the list's
 * default view after flipping flags. OK confirms, sends all selected contract ids to the service
 * in one call, and closes with DialogResult true unless the service fails without returning a
 * receipt notice.
 */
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
    /// Interaction logic for AuctionReadyWindow.xaml
    /// </summary>
    public partial class AuctionReadyWindow : Window
    {
        /// <summary>
        /// Page-view tracker created in Window_Loaded and posted in Window_Closing, so closing
        /// relies on the window having loaded first.
        /// </summary>
        private ApplicationInsightWindow aiw;

        public AuctionReadyWindow()
        {
            InitializeComponent();
        }

        #region Dependency Properties

        /// <summary>
        /// Contracts is the raw input; ContractList is derived from it in Window_Loaded. It stays
        /// null if Contracts was null at load, and the select and clear loops need it to be set.
        /// </summary>
        public static DependencyProperty ContractListProperty = DependencyProperty.Register("ContractList", typeof(SelectContracts[]), typeof(AuctionReadyWindow));
        public static DependencyProperty ContractsProperty = DependencyProperty.Register("Contracts", typeof(ESTServices._ContractListItem[]), typeof(AuctionReadyWindow));
        public static DependencyProperty FeesProperty = DependencyProperty.Register("Fees", typeof(ESTServices._Products[]), typeof(AuctionReadyWindow));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(AuctionReadyWindow));
        public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices", typeof(ESTServices._NoticeDescriptionListItem[]), typeof(AuctionReadyWindow));

        public SelectContracts[] ContractList
        {
            get { return (SelectContracts[])GetValue(ContractListProperty); }
            set { SetValue(ContractListProperty, value); }
        }
        public ESTServices._ContractListItem[] Contracts
        {
            get { return (ESTServices._ContractListItem[])GetValue(ContractsProperty); }
            set { SetValue(ContractsProperty, value); }
        }
        public ESTServices._Products[] Fees
        {
            get { return (ESTServices._Products[])GetValue(FeesProperty); }
            set { SetValue(FeesProperty, value); }
        }
        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
        public ESTServices._NoticeDescriptionListItem[] Notices
        {
            get { return (ESTServices._NoticeDescriptionListItem[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        }

        #endregion

        #region Event Handling/Processing

        /// <summary>
        /// With no fee selected, OK shows "None" in the confirmation and passes a null fee to the
        /// service.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            comboFees.SelectedItem = null;
        }

        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Clears every item, including ones the filter hides.
            foreach (SelectContracts selectContract in this.ContractList)
            {
                selectContract.IsSelected = false;
            }

            // The refresh makes the list re-read the IsSelected flags, which it would not
            // otherwise notice changing.
            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(listContracts.ItemsSource);
            if (view != null)
            {
                view.Refresh();
            }
        }

        private void buttonClearNotice_Click(object sender, RoutedEventArgs e)
        {
            comboNotices.SelectedItem = null;
        }

        /// <summary>
        /// The first Value.Value assumes the date picker holds a value; an empty picker throws
        /// here, and the exception is logged and shown to the user.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Saved so the catch and finally blocks can restore it.
            Cursor cursor = this.Cursor;

            try
            {
                // Any answer other than OK, including the default Cancel, returns before the
                // cursor changes or the service is called.
                if (App.MessageBoxShow(string.Format("Scheduled the selected contracts for\nauction on {0} {1}, Notice = {2}, Fee = {3}?",
                        this.dateAuction.Value.Value.ToShortDateString(),
                        this.dateAuction.Value.Value.ToShortTimeString(),
                        this.comboNotices.SelectedItem == null ? "None" : ((ESTServices._NoticeDescriptionListItem)this.comboNotices.SelectedItem).Title.Trim(),
                        this.comboFees.SelectedItem == null ? "None" : ((ESTServices._Products)this.comboFees.SelectedItem).Description.Trim()),
                        this.FindResource("ApplicationTitle").ToString(),
                        MessageBoxButton.OKCancel,
                        MessageBoxImage.Question,
                        MessageBoxResult.Cancel) != MessageBoxResult.OK)
                {
                    return;
                }

                // Every path below clears this override before it shows a message or closes.
                Mouse.OverrideCursor = Cursors.AppStarting;

                List<Guid> contractsToUpdate = new List<Guid>();
                foreach (SelectContracts selectContract in this.ContractList)
                {
                    // Items without a contract are skipped, so they never send an id.
                    if (selectContract.IsSelected && selectContract.ContractItem != null)
                    {
                        contractsToUpdate.Add(selectContract.ContractItem.ContractId);
                    }
                }

                // With nothing selected, no call is made and the window still closes with
                // DialogResult true.
                if (contractsToUpdate.Count > 0)
                {
                    // One call covers all ids. No notice becomes Guid.Empty. SpecifyKind only tags
                    // the picked time as local and does not shift it.
                    ESTServices.Response_Process response = App.estClient.UpdateAuctionStatus(contractsToUpdate.ToArray(),
                        (ESTServices._Products)this.comboFees.SelectedItem,
                        DateTime.SpecifyKind(this.dateAuction.Value.Value, DateTimeKind.Local),
                        this.comboNotices.SelectedItem == null ? Guid.Empty : ((ESTServices._NoticeDescriptionListItem)this.comboNotices.SelectedItem).NoticeId,
                        App.RegistrationAuthorization);

                    if (response.Success)
                    {
                        Mouse.OverrideCursor = null;
                        // Success that returns receipt notice ids also opens the main window's
                        // pending document window before this window closes.
                        if (response.RecieptNoticeID != null && response.RecieptNoticeID.Length > 0)
                        {
                            ((MainWindow)Application.Current.MainWindow).ShowPendingDocWindow();
                        }
                    }
                    else
                    {
                        // Failure with receipt ids counts as partial: two messages are shown, then
                        // the code falls through and the window closes with true. Failure without
                        // them shows the first error and returns, leaving the window open to
                        // retry.
                        if (response.RecieptNoticeID != null && response.RecieptNoticeID.Length > 0)
                        {
                            Mouse.OverrideCursor = null;
                            App.MessageBoxShow("Some of the contracts did not process successfully.");
                            App.MessageBoxShow(response.ErrorDescription[0]);
                        }
                        else
                        {
                            Mouse.OverrideCursor = null;
                            App.MessageBoxShow(response.ErrorDescription[0]);
                            return;
                        }
                    }
                }

                Mouse.OverrideCursor = null;
                this.DialogResult = true;
                this.Close();
            }
            catch (Exception exc)
            {
                // The window stays open after an error, which is logged and shown.
                this.Cursor = cursor;
                Mouse.OverrideCursor = null;
                App.LogError(exc);
                App.MessageBoxShow(exc.Message);
            }
            finally
            {
                this.Cursor = cursor;
            }
        }

        /// <summary>
        /// Selects every contract the list shows: active ones that qualify for auction.
        /// </summary>
        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {

            // Uses the same test as the filter, so only rows the list shows get selected.
            foreach (SelectContracts selectContract in this.ContractList)
            {
                if (selectContract.ContractItem.DelinquencyStatus == ESTServices.EnumDelinquencyTypes.QualifyForAuction && selectContract.ContractItem.Active)
                {
                    selectContract.IsSelected = true;
                }
            }

            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(listContracts.ItemsSource);
            if (view != null)
            {
                view.Refresh();
            }
        }

        /// <summary>
        /// Items that are not SelectContracts leave Accepted at its default of true.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            SelectContracts select = e.Item as SelectContracts;
            if (select != null)
            {
                if (select.ContractItem.DelinquencyStatus == ESTServices.EnumDelinquencyTypes.QualifyForAuction && select.ContractItem.Active)
                {
                    e.Accepted = true;
                }
                else
                {
                    e.Accepted = false;
                }
            }
        }

        /// <summary>
        /// Sort descriptions are cleared first so repeated clicks don't stack. Name order uses
        /// UnitSort as a tiebreaker; otherwise UnitSort alone decides.
        /// </summary>
        private void radioSortBy_Click(object sender, RoutedEventArgs e)
        {
            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(listContracts.ItemsSource);
            if (view != null)
            {
                view.SortDescriptions.Clear();
                if (this.radioSortByName.IsChecked == true)
                {
                    view.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                    view.SortDescriptions.Add(new SortDescription("ContractItem.UnitSort", ListSortDirection.Ascending));
                }
                else
                {
                    view.SortDescriptions.Add(new SortDescription("ContractItem.UnitSort", ListSortDirection.Ascending));
                }
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            aiw.PostPageView();
        }

        /// <summary>
        /// Owner must be set before showing, since its icon is copied.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("Auction Ready");
            // The date defaults to now and the minimum is today, so earlier days can't be picked.
            this.dateAuction.Value = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
            this.dateAuction.Minimum = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
            this.comboFees.SelectedItem = null;
            this.comboNotices.SelectedItem = null;

            // Each load rebuilds ContractList with nothing selected.
            if (this.Contracts != null)
            {
                List<SelectContracts> listContract = new List<SelectContracts>();

                foreach (ESTServices._ContractListItem contractItem in this.Contracts)
                {
                    listContract.Add(new SelectContracts(false, contractItem));
                };
                this.ContractList = listContract.ToArray();
            }
        }


        #endregion
    }

    /// <summary>
    /// Pairs a contract with a selection flag. These are plain fields with no change notification,
    /// which is why the window refreshes its view after changing IsSelected.
    /// </summary>
    public class SelectContracts
    {
        public SelectContracts(bool b, ESTServices._ContractListItem c)
        {
            this._selected = b;
            this._contract = c;
        }

        private bool _selected;
        private ESTServices._ContractListItem _contract;

        public ESTServices._ContractListItem ContractItem
        {
            get { return _contract; }
            set { _contract = value; }
        }

        public bool IsSelected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// Business contracts show BusinessName. Others show "LastName, FirstName": LastName
        /// "Smith" and FirstName "Ann" give "Smith, Ann".
        /// </summary>
        public string Name
        {
            get
            {
                if (this._contract.Business)
                {
                    return this._contract.BusinessName;
                }
                else
                {
                    return this._contract.LastName + ", " + this._contract.FirstName;
                }
            }
        }
    }

}
