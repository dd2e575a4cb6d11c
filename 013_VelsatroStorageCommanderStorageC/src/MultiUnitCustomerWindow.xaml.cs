/*
 * A dialog that lists a customer's contracts and lets the user pick several of them, starting with
 * InitialContract selected. ContractListItems and InitialContract are dependency properties, so
 * the caller sets them before showing the window and XAML can bind to them. Window_Loaded creates
 * the telemetry object and preselects the initial contract. buttonOK_Click posts the page view and
 * returns true from ShowDialog.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MultiUnitCustomerWindow.xaml
    /// </summary>
    public partial class MultiUnitCustomerWindow : Window
    {
        #region Declarations

        private ApplicationInsightWindow aiw;

        /// <summary>
        /// Registered with no default metadata, so both properties read as null until a caller sets
        /// them.
        /// </summary>
        public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(MultiUnitCustomerWindow));
        public static DependencyProperty InitialContractProperty = DependencyProperty.Register("InitialContract", typeof(_ContractListItem), typeof(MultiUnitCustomerWindow));

        #endregion

        #region Properties

        public _ContractListItem[] ContractListItems
        {
            get { return (_ContractListItem[])GetValue(ContractListItemsProperty); }
            set { SetValue(ContractListItemsProperty, value); }
        }

        public _ContractListItem InitialContract
        {
            get { return (_ContractListItem)GetValue(InitialContractProperty); }
            set { SetValue(InitialContractProperty, value); }
        }

        #endregion


        #region Constructors

        public MultiUnitCustomerWindow()
        {
            InitializeComponent();
        }

        #endregion


        #region Automatic Event Handlers

        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            listboxContracts.SelectedItems.Clear();

            // non multi select will still have an item selected - clear that as well
            listboxContracts.SelectedItem = null;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // aiw is created in Window_Loaded, so OK relies on the window having loaded first.
            aiw.PostPageView();

            // Setting DialogResult is what makes ShowDialog return true to the caller. Closing by
            // any other route leaves the result false.
            DialogResult = true;

            Close();
        }

        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            listboxContracts.SelectAll();
        }

        /// <summary>
        /// Accepts an item only when it is Active and its EntityId equals InitialContract's
        /// EntityId. An inactive item is rejected even if its id matches. An active item
        /// dereferences InitialContract, so InitialContract must be set while the view filters.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            if (((_ContractListItem)e.Item).Active)
            {
                if (((_ContractListItem)e.Item).EntityId == InitialContract.EntityId)
                {
                    e.Accepted = true;
                    return;
                }
            }
            e.Accepted = false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            aiw = new ApplicationInsightWindow("Multi-Unit Customer");

            // Selection is by reference to the InitialContract object, so it only takes effect if
            // that same instance is in the bound list.
            listboxContracts.SelectedItem = InitialContract;
        }

        #endregion
    }
}
