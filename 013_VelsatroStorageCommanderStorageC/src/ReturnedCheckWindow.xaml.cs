/*
 * Lists the facility's check payments for a date range and marks one as returned. Loading sets a
 * thirty-day window ending today and fills the list. Search re-reads the date pickers and refills
 * it. Marking a check asks for confirmation, calls the service, then refills the list so the
 * change shows. Location must be set before the window loads, because every query uses its
 * LocationId. Service exceptions are logged rather than shown to the user.
 */
using System;
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Records a returned (NSF) check from the menu: lists the facility's check payments for a
    /// date range (GetTransactionsForLocationByDatesAndType) and marks the chosen one returned
    /// (ProcessReturnedCheck), as the contract's transaction list does for one contract.
    /// </summary>
    public partial class ReturnedCheckWindow : Window
    {
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ReturnedCheckWindow));

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public ReturnedCheckWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Owner != null)
                Icon = Owner.Icon;
            dateFrom.Value = DateTime.Today.AddDays(-30);
            dateTo.Value = DateTime.Today;
            LoadChecks();
        }

        private void LoadChecks()
        {
            try
            {
                DateTime from = dateFrom.Value.GetValueOrDefault(DateTime.Today).Date;
                // The end date is stretched to its last second so that checks entered at any time
                // that day are included. For example, a To date of 5 March becomes 5 March
                // 23:59:59. An empty picker falls back to today.
                DateTime to = dateTo.Value.GetValueOrDefault(DateTime.Today).Date.AddDays(1).AddSeconds(-1);
                listChecks.ItemsSource = App.estClient.GetTransactionsForLocationByDatesAndType(new Guid[] { Location.LocationId }, EnumTransactionTypes.PaymentCheck, from, to, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonSearch_Click(object sender, RoutedEventArgs e)
        {
            LoadChecks();
        }

        private void buttonReturned_Click(object sender, RoutedEventArgs e)
        {
            _TransactionParent check = listChecks.SelectedItem as _TransactionParent;
            if (check == null)
            {
                App.MessageBoxShow("Please select the check that was returned.", FindResource("ApplicationTitle").ToString());
                return;
            }
            // The default button is No, so pressing Enter leaves the check untouched. Any answer
            // other than Yes returns without calling the service.
            if (App.MessageBoxShow(string.Format("Mark the check from {0} on {1:d} as returned?", check.CustomerName, check.Parent.EnteredOnDate), FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes)
                return;
            try
            {
                Response_NSF response = App.estClient.ProcessReturnedCheck(check.Parent.TransactionId, App.RegistrationAuthorization);
                if (!response.Success)
                {
                    // Only the first error description is shown, and on failure the list is not
                    // reloaded.
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }
                LoadChecks();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
