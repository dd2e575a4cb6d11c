/*
 * A shopping-cart control that only declares two dependency properties, PurchasedItems and
 * ShoppingCart, for its markup to bind to and for owners to set. No code in this class reads or
 * changes them.
 */
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ShoppingCartControl.xaml
    /// </summary>
    public partial class ShoppingCartControl : UserControl
    {
        /// <summary>
        /// Set from outside the control. Reassign the whole array rather than editing its elements,
        /// so the property sees a new value.
        /// </summary>
        public static DependencyProperty PurchasedItemsProperty = DependencyProperty.Register("PurchasedItems", typeof(PurchasedItem[]), typeof(ShoppingCartControl));
        public PurchasedItem[] PurchasedItems
        {
            get { return (PurchasedItem[])GetValue(PurchasedItemsProperty); }
            set { SetValue(PurchasedItemsProperty, value); }
        }
        public static DependencyProperty ShoppingCartProperty = DependencyProperty.Register("ShoppingCart", typeof(_ShoppingCart), typeof(ShoppingCartControl));
        public _ShoppingCart ShoppingCart
        {
            get { return (_ShoppingCart)GetValue(ShoppingCartProperty); }
            set { SetValue(ShoppingCartProperty, value); }
        }

        public ShoppingCartControl()
        {
            this.InitializeComponent();
        }
    }
}
