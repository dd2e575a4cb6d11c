/*
 * Builds a return dialog for merchandise. On load it turns the passed-in transaction lines into
 * one ReturnMerchandiseItem per product, taking the returnable flag, description and price from
 * Products and parsing the bought quantity from the line text. The user sets quantities on
 * ReturnableItems. Return asks for confirmation, then turns each nonzero quantity into a
 * negative-quantity cart line, adds its value to Total, records the checked refund method and
 * closes with a true result. Callers set MerchandiseItems and Products before the window loads,
 * and read ShoppingCartItems, Total and RefundMethod after it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ReturnMerchandiseWindow.xaml
    /// </summary>
    public partial class ReturnMerchandiseWindow
    {
        /// <summary>
        /// Input lines offered for return; Window_Loaded iterates them, so this must be set before
        /// the window is shown.
        /// </summary>
        public static DependencyProperty MerchandiseItemsProperty = DependencyProperty.Register("MerchandiseItems", typeof(ESTServices._TransactionItem[]), typeof(ReturnMerchandiseWindow));
        public ESTServices._TransactionItem[] MerchandiseItems
        {
            get { return (ESTServices._TransactionItem[])GetValue(MerchandiseItemsProperty); }
            set { SetValue(MerchandiseItemsProperty, value); }
        }

        /// <summary>
        /// Catalog searched by product id; every ChargedItemId in MerchandiseItems needs a match
        /// here, because First throws when none is found.
        /// </summary>
        public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(ESTServices._Products[]), typeof(ReturnMerchandiseWindow));
        public ESTServices._Products[] Products
        {
            get { return (ESTServices._Products[])GetValue(ProductsProperty); }
            set { SetValue(ProductsProperty, value); }
        }

        /// <summary>
        /// Rows the user edits; Window_Loaded builds them with Quantity 0, and only rows raised
        /// above 0 are returned.
        /// </summary>
        public static DependencyProperty ReturnableItemsProperty = DependencyProperty.Register("ReturnableItems", typeof(ReturnMerchandiseItem[]), typeof(ReturnMerchandiseWindow));
        public ReturnMerchandiseItem[] ReturnableItems
        {
            get { return (ReturnMerchandiseItem[])GetValue(ReturnableItemsProperty); }
            set { SetValue(ReturnableItemsProperty, value); }
        }

        public static DependencyProperty ShoppingCartItemsProperty = DependencyProperty.Register("ShoppingCartItems", typeof(ESTServices._ShoppingCartItem[]), typeof(ReturnMerchandiseWindow));
        public ESTServices._ShoppingCartItem[] ShoppingCartItems
        {
            get { return (ESTServices._ShoppingCartItem[])GetValue(ShoppingCartItemsProperty); }
            set { SetValue(ShoppingCartItemsProperty, value); }
        }

        /// <summary>
        /// Not reset here: each returned line's value is added to whatever the caller set. Example:
        /// returning 2 units at 15.00 on a Total of 0 leaves 30.00.
        /// </summary>
        public static DependencyProperty TotalProperty = DependencyProperty.Register("Total", typeof(decimal), typeof(ReturnMerchandiseWindow));
        public decimal Total
        {
            get { return (decimal)GetValue(TotalProperty); }
            set { SetValue(TotalProperty, value); }
        }

        /// <summary>
        /// The three radio checks run in order, so a later match overrides an earlier one; it stays
        /// empty if none is checked.
        /// </summary>
        public string RefundMethod = string.Empty;

        public ReturnMerchandiseWindow()
        {
            InitializeComponent();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void ButtonReturn_Click(object sender, RoutedEventArgs e)
        {
            // Past the warning, nothing is built unless at least one row has a positive quantity.
            if (ReturnableItems.Any(ri => ri.Quantity > 0))
            {
                MessageBoxResult mbr = App.MessageBoxShow("Are you sure you want to return this merchandise? It can not be reversed.", "Confirm Return", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (mbr == MessageBoxResult.Yes)
                {
                    DialogResult = true;

                    var shoppingCart = new List<ESTServices._ShoppingCartItem>();

                    foreach (var rmi in ReturnableItems)
                    {
                        if (rmi.Quantity > 0)
                        {
                            // Quantity is negated to mark the line as a return, so returning 3
                            // gives -3; Amount is looked up in Products by the same id.
                            var shoppingCartItem = new ESTServices._ShoppingCartItem()
                            {
                                Quantity = rmi.Quantity * -1,
                                MerchandiseId = rmi.ProductID,
                                Amount = Products.FirstOrDefault(p => p.ProductId == rmi.ProductID).Amount,
                                Description = rmi.Description,
                            };

                            // rmi.Amount was copied from the same Products entry at load, so the
                            // total matches the cart lines' prices.
                            Total = Total + ((decimal)rmi.Quantity * rmi.Amount);

                            shoppingCart.Add(shoppingCartItem);
                        }
                    }

                    ShoppingCartItems = shoppingCart.ToArray();

                    if (radioCash.IsChecked.GetValueOrDefault())
                    {
                        RefundMethod = "Cash";
                    }

                    if (radioCheck.IsChecked.GetValueOrDefault())
                    {
                        RefundMethod = "Check";
                    }

                    if (radioCredit.IsChecked.GetValueOrDefault())
                    {
                        RefundMethod = "CreditCard";
                    }

                    Close();
                }
            }
            else
            {
                App.MessageBoxShow("Please select at least one item to be returned before proceeding.", "Warning", MessageBoxButton.OK);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // create the returnable item list from whatever items are passed in as returnable
            var rmiList = new List<ReturnMerchandiseItem>();

            foreach (var mi in MerchandiseItems)
            {
                // MaxQuantity is the text after the first "Qty " in the line description, so "Unit
                // lock Qty 3" gives 3; that tail must be an integer or Convert.ToInt32 throws.
                var rmi = new ReturnMerchandiseItem()
                {
                    ProductID = mi.ChargedItemId,
                    IsReturnable = Products.First(p => p.ProductId == mi.ChargedItemId).IsReturnable,
                    MaxQuantity = Convert.ToInt32(mi.Description.Substring(mi.Description.IndexOf("Qty ") + "Qty ".Length)),
                    Description = Products.First(p => p.ProductId == mi.ChargedItemId).Description,
                    Quantity = 0,
                    Amount = Products.First(p => p.ProductId == mi.ChargedItemId).Amount,
                };

                // Keeps only the first line per product id, so a repeated product's later
                // MaxQuantity is dropped.
                if (!rmiList.Any(x => x.ProductID == rmi.ProductID))
                {
                    rmiList.Add(rmi);
                }
            }

            ReturnableItems = rmiList.ToArray();
        }
    }
}
