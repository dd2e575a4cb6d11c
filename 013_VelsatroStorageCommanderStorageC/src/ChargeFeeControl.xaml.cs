/*
 * A control that lists SelectableProduct rows for charging against a contract, filtered by product
 * type, account and a free-text box. Ticking a service row's checkbox sets its quantity to 1 if it
 * was 0, and unticking a service row sets it back to 0. A routed template-request event chooses
 * the row template: variable service, service, or fee. Each keystroke in the filter box re-runs
 * the filter. The control also keeps a copy of the contract id in _tempContractId.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ChargeFeeControl.xaml
    /// </summary>
    public partial class ChargeFeeControl : UserControl
    {
        /// <summary>
        /// The last non-empty contract id seen. It is written in the constructor and in
        /// UserControl_Loaded, and is compared only in UserControl_Loaded.
        /// </summary>
        Guid _tempContractId;

        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(_Contract),typeof(ChargeFeeControl));
        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }

        /// <summary>
        /// The rows to list. Each row pairs a product with a selection flag.
        /// </summary>
        public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(SelectableProduct[]),typeof(ChargeFeeControl));
        public SelectableProduct[] Products
        {
            get { return (SelectableProduct[])GetValue(ProductsProperty); }
            set { SetValue(ProductsProperty, value); }
        }

        public ChargeFeeControl()
        {
            this.InitializeComponent();
            // Skipped in the designer. The id is copied only if Contract already has a value
            // during construction.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                if (this.Contract != null)
                {
                    this._tempContractId = this.Contract.ContractId;
                }
            }
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            this.textboxFilter.Text = string.Empty;
        }

        private void checkSelected_Checked(object sender, RoutedEventArgs e)
        {
            // The checkbox's Tag is expected to hold its row. Any other Tag value makes this
            // handler do nothing.
            CheckBox check = sender as CheckBox;
            if (check != null)
            {
                SelectableProduct row = check.Tag as SelectableProduct;
                // Only a service whose quantity is still 0 gets 1, so a quantity already entered
                // survives re-checking.
                if ((row != null) &&
                    (row.Product.Type == EnumProductTypes.Service) &&
                    (row.Product.Quantity == 0))
                    row.Product.Quantity = 1;
            }
        }

        private void checkSelected_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check != null)
            {
                SelectableProduct row = check.Tag as SelectableProduct;
                // Unticking always resets a service to 0, whatever quantity it had. Other types
                // keep their quantity.
                if ((row != null) &&
                    (row.Product.Type == EnumProductTypes.Service))
                    row.Product.Quantity = 0;
            }
        }

        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            SelectableProduct row = e.Item as SelectableProduct;
            if (row.Product == null)
            {
                e.Accepted = false;
            }
            else
            {
                // Rows whose product has AccountId 0 are never shown. Neither are types other than
                // Deposit, Fee, Merchandise and Service, so Insurance is hidden here, unlike in
                // ChangeProducts.
                if (row.Product.AccountId == 0)
                    e.Accepted = false;
                else
                {
                    switch (row.Product.Type)
                    {
                        case EnumProductTypes.Deposit:
                        case EnumProductTypes.Fee:
                        case EnumProductTypes.Merchandise:
                        case EnumProductTypes.Service:
                            e.Accepted = true;
                            break;
                        default:
                            e.Accepted = false;
                            return;
                    }

                    // Trim is used only to test for emptiness. The untrimmed, upper-cased text is
                    // matched against description, then type name, then category, and any one hit
                    // shows the row. For example, "fee" shows every Fee product through its type
                    // name, but " fee" with a leading space does not.
                    if (this.textboxFilter.Text.Trim().Length > 0)
                    {
                        e.Accepted = row.Product.Description.ToUpper().Contains(this.textboxFilter.Text.ToUpper());
                        if (!e.Accepted)
                        {
                            if (row.Product.Type.ToString().ToUpper().Contains(this.textboxFilter.Text.ToUpper()))
                            {
                                e.Accepted = true;
                            }
                        }

                        if (!e.Accepted)
                        {
                            if (row.Product.Category.ToUpper().Contains(this.textboxFilter.Text.ToUpper()))
                            {
                                e.Accepted = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Service rows get VariableServiceTemplate when IsVariable is set, and ServiceTemplate
        /// otherwise. Every other type, including Deposit and Merchandise, gets FeeTemplate.
        /// </summary>
        private void TemplateRequestedOnProductList(object sender, TemplateRequestedEventArgs e)
        {
            SelectableProduct row = e.DataObject as SelectableProduct;
            if (row.Product.Type == EnumProductTypes.Service)
            { 
                if (row.Product.IsVariable)
                {
                    e.TemplateToUse = this.FindResource("VariableServiceTemplate") as DataTemplate;
                }
                else
                {
                    e.TemplateToUse = this.FindResource("ServiceTemplate") as DataTemplate;
                }
            }
            else
            {
                e.TemplateToUse = this.FindResource("FeeTemplate") as DataTemplate;
            }
        }

        private void textboxFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Refreshing the default view makes CollectionViewSource_Filter run again for every
            // row with the new text.
            ListCollectionView collection = (ListCollectionView)CollectionViewSource.GetDefaultView(listboxProducts.ItemsSource);
            if (collection != null)
            {
                collection.Refresh();
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is added on Loaded and removed on Unloaded, so each load and unload pair
            // stays balanced. Removing with a new delegate works because delegates with the same
            // target and method compare equal.
            this.listboxProducts.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));

            if (this.Contract != null)
            {
                if (this.Contract.ContractId != this._tempContractId)
                {
                    // An empty Guid is ignored, so a cleared contract does not overwrite the
                    // remembered id.
                    if (this.Contract.ContractId != Guid.Empty)
                    {
                        this._tempContractId = this.Contract.ContractId;
                    }
                }
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.listboxProducts.RemoveHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));
        }
    }
    /// <summary>
    /// A plain holder with no change notification. Changes to IsSelected or Product made in code
    /// are not pushed to bindings.
    /// </summary>
    public class SelectableProduct
    {
        public SelectableProduct(bool s, _Products p)
        {
            this.IsSelected = s;
            this.Product = p;
        }

        public Boolean IsSelected { get; set; }

        public _Products Product { get; set; }
    }
}
