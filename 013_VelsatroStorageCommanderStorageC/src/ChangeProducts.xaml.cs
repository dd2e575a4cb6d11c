/*
 * A dialog for picking products: when it opens it loads the current facility's products on a
 * background worker, shows them in a filtered list, and lets the user build a SelectedProducts
 * array by Add, by double-click, or by Remove. Window_Loaded starts the worker. DoWork stores the
 * service result in the _products field. RunWorkerCompleted then moves that result into the
 * Products property on the UI thread. Each add or remove builds a new array and assigns it to
 * SelectedProducts. The window will not close while the load is still running, and OK closes it
 * with DialogResult set to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ChangeProducts.xaml
    /// </summary>
    public partial class ChangeProducts : Window
    {
        /// <summary>
        /// Holds the full product list. It stays null until RunWorkerCompleted copies in the
        /// worker's result.
        /// </summary>
        public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(_Products[]), typeof(ChangeProducts));
        public _Products[] Products
        {
            get { return (_Products[])GetValue(ProductsProperty); }
            set { SetValue(ProductsProperty, value); }
        }


        /// <summary>
        /// The products the user has picked so far. Changes always assign a new array instead of
        /// editing the old one, so the property sees a new value each time.
        /// </summary>
        public static DependencyProperty SelectedProductsProperty = DependencyProperty.Register("SelectedProducts", typeof(_Products[]), typeof(ChangeProducts));
        public _Products[] SelectedProducts
        {
            get { return (_Products[])GetValue(SelectedProductsProperty); }
            set { SetValue(SelectedProductsProperty, value); }
        }
        BackgroundWorker _worker;
        _Products[] _products;
        /// <summary>
        /// Holds the product that MatchProduct compares against, because List.Find only passes the
        /// candidate. Being static, it is shared by every open ChangeProducts window.
        /// </summary>
        static _Products _matchProduct;
        ApplicationInsightWindow aiw;

        public ChangeProducts()
        {
            this.InitializeComponent();
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }

        /// <summary>
        /// Predicate for List.Find that compares each entry with _matchProduct using ==. An
        /// exception during the comparison counts as no match.
        /// </summary>
        static bool MatchProduct(_Products p)
        {
            try
            {
                return (p == _matchProduct);
            }
            catch
            {
                return false;
            }
        }

        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so the result goes into a plain field rather than the
            // dependency property, which may only be set on the window's own thread.
            _products = App.estClient.GetProductsFor(Properties.Settings.Default.CurrentFacility,Guid.Empty,true,false, App.RegistrationAuthorization);
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread after DoWork ends. e.Error is not read, so if the service
            // call threw, _products is still null and Products becomes null.
            this.Products = _products;
            _products = null;
            App.WaitCursorChange(true);
        }

        private void AddProduct()
        {
            try
            {
                // If nothing is selected, newProduct is null and the first member access below
                // throws. The catch logs it, and nothing is added.
                _Products newProduct = (_Products)listProducts.SelectedItem;
                List<_Products> _selectedProducts = new List<_Products>();
                if (this.SelectedProducts == null)
                {
                    this.SelectedProducts = new _Products[] { };
                }

                // The duplicate check runs only when there is already something to compare
                // against. A product that is already in the selection is left untouched.
                if (this.SelectedProducts.Length > 0)
                {
                    _selectedProducts.AddRange(this.SelectedProducts);

                    _matchProduct = newProduct;
                    if (_selectedProducts.Find(MatchProduct) != null)
                    {
                        return;
                    }
                }

                // This changes the same instance that sits in Products, so the quantity and dates
                // also change on the item shown in the left list.
                newProduct.Quantity = 1M;

                // Both dates start as today with Local kind. Non-recurring fees and services, and
                // every other product type, keep a one-day range.
                newProduct.ActiveEnd = newProduct.ActiveStart = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
                switch (newProduct.Type)
                {
                    case EnumProductTypes.Fee:
                    case EnumProductTypes.Service:
                        if (newProduct.IsRecurring)
                        {
                            if (newProduct.Expires)
                            {
                                // Expiring recurring product: with StartPeriod 1 and
                                // DurationPeriods 12, the start is one month from today and the
                                // end is thirteen months from today. AddMonths clamps to month
                                // end, so a 31st can become a 30th.
                                newProduct.ActiveStart = newProduct.ActiveStart.AddMonths(newProduct.StartPeriod);
                                newProduct.ActiveEnd = newProduct.ActiveStart.AddMonths(newProduct.DurationPeriods);
                            }
                            else
                            {
                                // A recurring product that never expires starts today and has an
                                // open end.
                                newProduct.ActiveEnd = DateTime.MaxValue;
                            }
                        }
                        break;
                    default:
                        break;
                }

                _selectedProducts.Add(newProduct);
                this.SelectedProducts = _selectedProducts.ToArray();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            AddProduct();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<_Products> _selectedProducts = new List<_Products>();
                if (this.SelectedProducts == null)
                {
                    this.SelectedProducts = new _Products[] { };
                }

                if (this.SelectedProducts.Length > 0)
                {
                    _selectedProducts.AddRange(this.SelectedProducts);
                    // Removes the first entry equal to the selected item. If nothing is selected,
                    // Remove(null) finds nothing and the rebuilt array is unchanged. The removed
                    // product keeps the quantity and dates set by AddProduct.
                    _selectedProducts.Remove((_Products)listSelectedProducts.SelectedItem);
                    this.SelectedProducts = _selectedProducts.ToArray();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Shows only products that are not MoveInOnly and whose type is Deposit, Fee, Insurance,
        /// Merchandise or Service. A non-product item makes the access throw, and it is logged and
        /// hidden.
        /// </summary>
        private void CollectionViewSource_ProductFilter(object sender, FilterEventArgs e)
        {
            try
            {
                _Products newProduct = e.Item as _Products;
                Boolean accepted = false;

                if (!newProduct.MoveInOnly)
                {
                    switch (newProduct.Type)
                    {
                        case EnumProductTypes.Deposit:
                        case EnumProductTypes.Fee:
                        case EnumProductTypes.Insurance:
                        case EnumProductTypes.Merchandise:
                        case EnumProductTypes.Service:
                            accepted = true;
                            break;
                    }
                }

                e.Accepted = accepted;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                e.Accepted = false;
            }
        }

        private void listProducts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.listProducts.SelectedItem == null)
            {
                return;
            }
            // Adds only when the element under the mouse lies inside the selected item's
            // container. Double-clicking empty space or a scroll bar therefore adds nothing.
            // ContainerFromIndex returns null when no container has been generated for that index.
            UIElement element = (UIElement)e.MouseDevice.DirectlyOver;
            if (this.listProducts.ItemContainerGenerator.ContainerFromIndex(this.listProducts.SelectedIndex) != null &&
                element.IsDescendantOf((ListBoxItem)this.listProducts.ItemContainerGenerator.ContainerFromIndex(this.listProducts.SelectedIndex)))
            {
                AddProduct();
            }
        }

        /// <summary>
        /// Cancels the close while the load is running, so the completion handler never runs
        /// against a closed window. The user has to close again afterwards. aiw is created in
        /// Window_Loaded, so that handler must have run before closing.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            App.WaitCursorChange(true);
            if (_worker != null)
            {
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

            this.aiw.PostPageView();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window loads, because its icon is read here.
            this.Icon = this.Owner.Icon;
            aiw = new ApplicationInsightWindow("ChangeProducts");
            App.WaitCursorChange();
            // Starts the single product load. It is paired with the cursor calls in
            // RunWorkerCompleted and Window_Closing.
            _worker.RunWorkerAsync();
        }
    }
}
