/*
 * Schedules a move-out for a contract. The caller may pass a Contract and ContractListItems. When
 * the contracts tab loses focus, the embedded contractList fetches the full contract, and the
 * details tab shows the move-out date in a calendar and enables Finish. Finishing writes the
 * chosen date into the contract, optionally switches off auto-pay with a recorded comment, saves
 * through the service and, if asked, generates the selected notice and shows it in a modal print
 * window. On success the main window reloads its units and this window closes; on a service error
 * the first error description is shown and the window stays open.
 */
using QuaneniaSoftware.Windows;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ScheduleMoveOutWindow.xaml
    /// </summary>
    public partial class ScheduleMoveOutWindow : Window
    {
        #region Fields

        /// <summary>
        /// Holds the queue items returned by GenerateNotices. Only the first one goes to the print
        /// window.
        /// </summary>
        private ESTServices._QueueItem[] _qItems;
        private ApplicationInsightWindow aiw;

        /// <summary>
        /// Passed on to contractList in Window_Loaded.
        /// </summary>
        public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems", typeof(ESTServices._ContractListItem[]), typeof(ScheduleMoveOutWindow));
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(ESTServices._Contract), typeof(ScheduleMoveOutWindow));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(ScheduleMoveOutWindow));
        public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices", typeof(ESTServices._NoticeDescriptionListItem[]), typeof(ScheduleMoveOutWindow));

        #endregion Fields

        public ScheduleMoveOutWindow()
        {
            InitializeComponent();
        }

        #region Properties

        public ESTServices._Contract Contract
        {
            get
            {
                return (ESTServices._Contract)GetValue(ContractProperty);
            }
            set
            {
                SetValue(ContractProperty, value);
            }
        }

        public ESTServices._ContractListItem[] ContractListItems
        {
            get
            {
                return (ESTServices._ContractListItem[])GetValue(ContractListItemsProperty);
            }
            set
            {
                SetValue(ContractListItemsProperty, value);
            }
        }

        public ESTServices._Location Location
        {
            get
            {
                return (ESTServices._Location)GetValue(LocationProperty);
            }
            set
            {
                SetValue(LocationProperty, value);
            }
        }

        public ESTServices._NoticeDescriptionListItem[] Notices
        {
            get
            {
                return (ESTServices._NoticeDescriptionListItem[])GetValue(NoticesProperty);
            }
            set
            {
                SetValue(NoticesProperty, value);
            }
        }
        #endregion

        #region Control Event Handlers

        /// <summary>
        /// Checking the box opens the notice list so a notice can be picked at once.
        /// </summary>
        private void checkPrintNotice_Checked(object sender, RoutedEventArgs e)
        {
            comboNotices.IsDropDownOpen = true;
            comboNotices.Focus();
        }
        private void FinishButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A print request without a chosen notice is refused before anything is saved, and
                // the list is reopened for the choice.
                if (checkPrintNotice.IsChecked.GetValueOrDefault() && comboNotices.SelectedItem == null)
                {
                    App.MessageBoxShow("Please select a notice to generate.");
                    comboNotices.IsDropDownOpen = true;
                    e.Handled = true;
                    comboNotices.Focus();
                    return;
                }

                Cursor currentCursor = this.Cursor;
                this.Cursor = Cursors.AppStarting;

                // Keeps only the calendar's date part, tagged Local. For example, a selection of
                // 15 March at 16:30 becomes 15 March 00:00 local time.
                Contract.MovedOut = DateTime.SpecifyKind(monthCalendar.SelectedDate.Value.Date, DateTimeKind.Local);
                ESTServices.Response_Contract response;

                // Disable auto-pay
                if (Contract.AutoPayType != ESTServices.EnumAutoPayTypes.None)
                {
                    // Auto-pay is switched off only when the contract has some auto-pay type and
                    // the user ticked the box. AutoPayId is cleared together with the None type.
                    if (checkAutoPay.IsChecked.GetValueOrDefault())
                    {
                        Contract.AutoPayType = ESTServices.EnumAutoPayTypes.None;
                        Contract.AutoPayId = Guid.Empty;

                        ESTServices._Comment c = new ESTServices._Comment
                        {
                            Comment = String.Format("Autopay disabled from scheduled move-out"),
                            ContractId = Contract.ContractId,
                            User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                            UserId = App.CurrentEmployee.EmployeeId
                        };

                        // A failed comment is logged but does not stop the move-out. The contract
                        // is still saved with auto-pay off.
                        if(!App.estClient.UpdateComments(new ESTServices._Comment[] { c }, App.RegistrationAuthorization).Success)
                        {
                            App.LogError(String.Format("Unable to add comment during scheduled move-out when disabling auto-pay. ContractID: {0}",
                                Contract.ContractId.ToString("D")), true);
                        }
                    }
                }

                // Saves the move-out date and any auto-pay change in one update.
                response = App.estClient.UpdateContract(Contract, App.RegistrationAuthorization);
                
                // Notices are generated and printed only when the contract update above succeeded.
                if (response.Success && checkPrintNotice.IsChecked.GetValueOrDefault())
                {
                    // Generates the selected notice for this one contract. The Guid.Empty argument
                    // is passed as it stands.
                    _qItems = App.estClient.GenerateNotices(new Guid[] { Contract.ContractId },
                        ((ESTServices._NoticeDescriptionListItem)comboNotices.SelectedItem).NoticeId, Guid.Empty, 
                        App.RegistrationAuthorization);

                    GeneratedDocsWindow printWindow = new GeneratedDocsWindow();
                    printWindow.Owner = this;
                    printWindow.Location = Location;
                    
                    // Pairs the notice title and the first generated queue item with the contract
                    // row selected in contractList.
                    printWindow.QueueItems = new MyQueueItem[] { 
                        new MyQueueItem(
                            ((ESTServices._NoticeDescriptionListItem)comboNotices.SelectedItem).Title,
                            _qItems[0],
                            (ESTServices._ContractListItem)contractList.listviewContracts.SelectedItem) };

                    // Open the print window on the UI thread as a dialog (stopping any further activity).
                    Application.Current.Dispatcher.Invoke(new Action(() => printWindow.ShowDialog()));
                }

                // Restored before the outcome is handled, so both the error path and the closing
                // path return to the earlier cursor.
                this.Cursor = currentCursor;

                // On failure the window stays open with the user's entries, and only the first
                // error description is shown.
                if (!response.Success)
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }

                ((MainWindow)Application.Current.MainWindow).LoadFacilityUnits(false);
                ((MainWindow)Application.Current.MainWindow).Focus();
                Close();

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion

        #region TabItem Changed Event Handlers

        private void tabitemContracts_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            Cursor currentCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.AppStarting;
                // Leaving the contracts tab loads the full record of the selected contract and
                // makes it the Contract being edited. The finally block restores the cursor even
                // when the fetch throws.
                contractList.GetFullContract();
                Contract = contractList.Contract;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                this.Cursor = currentCursor;
            }
        }

        private void tabitemDetails_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // A move-out date at or after 31 December 9999, or the minimum date, is taken as "not
            // set" and leaves the calendar as it is.
            if (Contract != null && Contract.MovedOut < new DateTime(9999, 12, 31) && Contract.MovedOut != DateTime.MinValue)
            {
                monthCalendar.SelectedDate = Contract.MovedOut;
            }
            // Finish becomes available only after the details tab has had keyboard focus.
            buttons.EnableFinish = true;
        }
        #endregion

        #region Window Event Handlers
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Posts the page view begun at load, then hands focus back to the main window.
            aiw.PostPageView();
            Application.Current.MainWindow.Focus();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Dates before today can't be picked. The selection starts at the current time and is
            // replaced below when a contract is given.
            monthCalendar.MinDate = DateTime.Today;
            monthCalendar.SelectedDate = DateTime.Now;

            if(Contract != null)
            {
                // MaxValue, its local-time conversion and MinValue all mean no move-out is set, so
                // today is shown instead. A real date, such as a scheduled 1 June, is shown as it
                // is.
                if((Contract.MovedOut != DateTime.MaxValue && Contract.MovedOut != DateTime.MinValue) &&
                    Contract.MovedOut != DateTime.MaxValue.ToLocalTime())
                {
                    monthCalendar.SelectedDate = Contract.MovedOut;
                }
                else
                {
                    monthCalendar.SelectedDate = DateTime.Today; // if no move out, default to today
                }
            }
            
            // Prepare the available notices for selection.
            Notices = App.estClient.GetNoticesList(App.RegistrationAuthorization);

            aiw = new ApplicationInsightWindow("Schedule Move-Out");

            if (Owner != null && Owner.Icon != null)
            {
                Icon = Owner.Icon;
            }

            // Hands the caller's list to the embedded contract list control.
            contractList.ContractListItems = ContractListItems;

            // With no contract, the user starts by searching for one. With a contract, focus goes
            // to the details tab, whose GotKeyboardFocus handler then sets the calendar and
            // enables Finish.
            if (Contract == null)
            {
                contractList.textboxSearch.Focus();
            }
            else
            {
                tabitemDetails.Focus();
            }
        }

        #endregion
    }
}
