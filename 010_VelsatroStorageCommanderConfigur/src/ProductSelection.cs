/*
 * Lets the user pick one or more products, narrowed by settings the caller puts in the public
 * fields before showing the window. On load it fills Products with either every product or only
 * SelectedProductType, unless Products was already set. With SelectOccupancyTriggered it also puts
 * the discount products in front of that list. CollectionViewSource_Filter then uses the same
 * fields to decide which items appear. The close button copies the selection into SelectedProducts
 * and ends the dialog with DialogResult true.
 */
using Velsatro.Registration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ProductSelection.xaml
    /// </summary>
    public partial class ProductSelection : Window
    {
        #region Fields (5)

        /// <summary>
        /// Backs Products, so assigning the array in Window_Loaded updates bindings to it.
        /// </summary>
        public static DependencyProperty ProductsProperty =
            DependencyProperty.Register("Products", typeof(ESTServices._Products[]), typeof(ProductSelection));

        /// <summary>
        /// When true, loading fetches every product and the filter shows all but discounts; when
        /// false, both loading and filtering follow SelectedProductType.
        /// </summary>
        public bool bSelectAllProducts;
        public ESTServices._Products[] SelectedProducts;
        public ESTServices.EnumProductTypes SelectedProductType;
        /// <summary>
        /// Adds the discount products on load and lets occupancy-triggered items through the filter
        /// alongside SelectedProductType.
        /// </summary>
        public bool SelectOccupancyTriggered;
        #endregion

        #region Constructors (2)

        public ProductSelection()
        {
            InitializeComponent();
            _guidFacility = Guid.Empty;
            bSelectAllProducts = false;

            SelectOccupancyTriggered = false;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not assign bSelectAllProducts, so it
        /// keeps the bool default, false.
        /// </summary>
        public ProductSelection(Window owner, Guid guidFacility)
        {
            InitializeComponent();

            this.Owner = owner;
            this._guidFacility = guidFacility;

            SelectOccupancyTriggered = false;
        }
        #endregion

        #region Properties (2)

        // Private Fields (1) 

        private Guid _guidFacility;

        public ESTServices._Products[] Products
        {
            get { return (ESTServices._Products[])GetValue(ProductsProperty); }
            set { SetValue(ProductsProperty, value); }
        }

        #endregion

        #region Methods (4)
        // Private Methods (4) 

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // SelectedProducts stays null when nothing is selected, yet DialogResult is still
            // true, so callers check it for null.
            if (this.listProducts.SelectedItems.Count > 0)
            {
                SelectedProducts = new Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[this.listProducts.SelectedItems.Count];
                for (int I = 0; I < this.listProducts.SelectedItems.Count; I++)
                {
                    SelectedProducts[I] = (ESTServices._Products)listProducts.SelectedItems[I];
                }
            }
            this.DialogResult = true;
            this.Close();
        }

        private void CollectionViewSource_Filter(object sender, System.Windows.Data.FilterEventArgs e)
        {
            // Example with bSelectAllProducts false, SelectedProductType Fee and
            // SelectOccupancyTriggered true: a Fee passes, an occupancy-triggered Discount passes,
            // and any other non-Fee item is hidden.
            if(bSelectAllProducts)
            {
                // In this mode the discounts added for SelectOccupancyTriggered are hidden as
                // well.
                if (((ESTServices._Products)e.Item).Type == ESTServices.EnumProductTypes.Discount)
                {
                    e.Accepted = false;
                }
                else
                {
                    e.Accepted = true;
                }
            }
            else
            {
                if (((ESTServices._Products)e.Item).Type == SelectedProductType)
                {
                    e.Accepted = true;
                }
                else
                {
                    if(SelectOccupancyTriggered && ((ESTServices._Products)e.Item).IsOccupancyTriggered)
                    {
                        e.Accepted = true;
                    }
                    else
                    {
                        e.Accepted = false;
                    }
                }

            }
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
                // DoEvents lets the AppStarting cursor show before the blocking service calls
                // below.
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.AppStarting;
                App.DoEvents();

                // A Products array set by the caller is used as is, and no fetch is made.
                if( this.Products == null )
                {
                    if( bSelectAllProducts )
                    {
                        this.Products = App.estClient.GetProductsFor( Guid.Empty,
                                                                        Guid.Empty,
                                                                        true,
                                                                        false,
                                                                        App.RegistrationAuthorization );
                    }
                    else 
                    {
                        this.Products = App.estClient.GetProducts( Guid.Empty, SelectedProductType,
                                                                    true,
                                                                    false,
                                                                    App.RegistrationAuthorization );
                    }
                }

                // Discounts are placed ahead of the other products; the filter decides which of
                // them are shown.
                if (SelectOccupancyTriggered)
                {
                    List<ESTServices._Products> lstProducts = new List<ESTServices._Products>();
                    lstProducts.AddRange( App.estClient.GetProducts( Guid.Empty, 
                                                                                                    ESTServices.EnumProductTypes.Discount, 
                                                                                                    true, false, 
                                                                                                    App.RegistrationAuthorization ));
                    lstProducts.AddRange(this.Products);
                    this.Products = lstProducts.ToArray();
                }

                // The cursor is reset on both the normal and the failure path so it is not left in
                // the busy state.
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
            catch (System.Exception ex)
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
                App.LogError(ex);
            }
        }
        #endregion
    }
}
