/*
 * Lets an employee search contracts across several facilities and open one. Search collects the
 * selected facility ids and the trimmed text, calls SearchOnContractInfo and binds the returned
 * contracts to the result list. A double-click loads that contract and its own facility through
 * the service and shows them in a ContractDetailWindow owned by the main window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Searches the contracts of the chosen facilities (SearchOnContractInfo) and opens the one
    /// double-clicked in the contract detail window.
    /// </summary>
    public partial class AdvancedSearchWindow : Window
    {
        public static DependencyProperty LocationsProperty = DependencyProperty.Register("Locations", typeof(_DescriptionListItem[]), typeof(AdvancedSearchWindow));

        /// <summary>
        /// The facilities the employee may search, as listed on the employee.
        /// </summary>
        public _DescriptionListItem[] Locations
        {
            get { return (_DescriptionListItem[])GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }

        public AdvancedSearchWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Owner != null)
                Icon = Owner.Icon;
            // Every facility starts selected, so a search covers all of them unless the user
            // narrows the list.
            listLocations.SelectAll();
            textboxSearch.Focus();
        }

        private void Search()
        {
            // Blank or whitespace-only text ends the search with no message.
            if (string.IsNullOrWhiteSpace(textboxSearch.Text))
                return;
            List<Guid> locationIds = new List<Guid>();
            foreach (_DescriptionListItem location in listLocations.SelectedItems)
                locationIds.Add(location.Identifier);
            if (locationIds.Count == 0)
            {
                App.MessageBoxShow("Please select at least one facility.", FindResource("ApplicationTitle").ToString());
                return;
            }
            try
            {
                // The wait cursor is restored after the call on both the success path and the
                // exception path.
                App.WaitCursorChange();
                Response_Search response = App.estClient.SearchOnContractInfo(locationIds.ToArray(), textboxSearch.Text.Trim(), App.RegistrationAuthorization);
                App.WaitCursorChange(true);
                // An error reply shows only the first error description and leaves the previous
                // results in the list.
                if (!response.Success)
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }
                listResults.ItemsSource = response.Contracts;
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }

        private void buttonSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void textboxSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same search as the button.
            if (e.Key == Key.Enter)
                Search();
        }

        /// <summary>
        /// Opens the contract with its own facility, which need not be the one the main window
        /// has loaded.
        /// </summary>
        private void listResults_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            _ContractListItem item = listResults.SelectedItem as _ContractListItem;
            if (item == null)
                return;
            try
            {
                // Only the first returned contract is used; when none comes back, the double-click
                // does nothing.
                _Contract[] contracts = App.estClient.GetContracts(item.ContractId, true, false, App.RegistrationAuthorization);
                if (contracts == null || contracts.Length == 0)
                    return;
                // The contract's own facility is loaded by its unit's location id. When the
                // service returns none, the main window's current facility is used instead.
                _Location[] locations = App.estClient.GetLocations(new Guid[] { contracts[0].Unit.LocationId }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
                // The window is owned by the main window and opened with Show, so it is modeless
                // and is not closed when this search window closes.
                ContractDetailWindow window = new ContractDetailWindow
                {
                    Owner = Application.Current.MainWindow,
                    Contract = contracts[0],
                    Location = locations != null && locations.Length > 0 ? locations[0] : ((MainWindow)Application.Current.MainWindow).CurrentFacility
                };
                // Billing plans come from the main window's list, so they are the ones it has
                // loaded.
                window.contractDetailControl.BillingPlans = ((MainWindow)Application.Current.MainWindow).billingPlansList;
                window.Show();
            }
            catch (Exception ex)
            {
                // Failures from the service calls or the main window casts are passed to LogError.
                App.LogError(ex);
            }
        }
    }
}
