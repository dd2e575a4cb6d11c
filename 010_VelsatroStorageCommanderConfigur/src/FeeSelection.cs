/*
 * Shows a multi-select list of fee products and hands the picked ones back to the caller. On load
 * it fetches fee products from App.estClient unless the caller has already set products. It then
 * binds them to listProducts and groups and sorts the default view by Type and Description. The
 * close button copies the selection into SelectedProducts and sets DialogResult to true, and
 * closing the window detaches the list from its data.
 */
using Velsatro.Registration;
using System;
using System.Windows;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for FeeSelection.xaml
    /// </summary>
    public partial class FeeSelection : Window
    {
        #region Fields (2)
        /// <summary>
        /// The caller may fill this before the window loads to skip the service fetch; otherwise
        /// Window_Loaded fills it with fee products.
        /// </summary>
        public ESTServices._Products[] products;

        /// <summary>
        /// Stays null when the user closes with nothing selected, even though DialogResult is still
        /// true, so callers must check for null.
        /// </summary>
        public ESTServices._Products[] SelectedProducts;
        #endregion

        #region Constructors (2)
        public FeeSelection()
        {
            InitializeComponent();
            _guidFacility = Guid.Empty;
        }

        public FeeSelection(Window owner, Guid guidFacility)
        {
            InitializeComponent();

            this.Owner = owner;
            _guidFacility = guidFacility;
        }
        #endregion

        #region Methods (3)
        // Private Methods (3) 

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            if (this.listProducts.SelectedItems.Count > 0)
            {
                SelectedProducts = new Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[this.listProducts.SelectedItems.Count];
                // Each selected item is cast back to _Products, which holds because the list is
                // bound to a _Products array.
                for (int I = 0; I < this.listProducts.SelectedItems.Count; I++)
                {
                    SelectedProducts[I] = (ESTServices._Products)listProducts.SelectedItems[I];
                }
            }
            this.DialogResult = true;
            this.Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.listProducts.DataContext = null;
            this.listProducts.ItemsSource = null;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Owner must be set before showing: a null Owner throws here, the catch logs it,
                // and the list is then left unfilled.
                this.Icon = Owner.Icon;

                if (this.products == null)
                {
                    // Guid.Empty is passed rather than _guidFacility, so the fetch is the same
                    // whichever constructor was used.
                    this.products = App.estClient.GetProducts(Guid.Empty, 
                                                              Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumProductTypes.Fee, 
                                                              true, 
                                                              false, 
                                                              App.RegistrationAuthorization);
                }

                listProducts.ItemsSource = products;

                // An array source gets a ListCollectionView as its default view, so the cast
                // holds; with a null source GetDefaultView returns null and the grouping block is
                // skipped.
                System.Windows.Data.ListCollectionView view = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.listProducts.ItemsSource);
                if (view != null)
                {
                    view.GroupDescriptions.Clear();
                    // Sorting on Type first keeps each group together, with descriptions in
                    // alphabetical order inside a group.
                    view.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription("Type"));
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(new System.ComponentModel.SortDescription("Type", System.ComponentModel.ListSortDirection.Ascending));
                    view.SortDescriptions.Add(new System.ComponentModel.SortDescription("Description", System.ComponentModel.ListSortDirection.Ascending));
                }
            }
            catch (System.Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion

        #region Properties (1)
        // Private Fields (1) 

        private Guid _guidFacility;

        #endregion
    }
}
