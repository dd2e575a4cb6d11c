/*
 * Pairs a catalog product with its cart line so one list row can show the product and edit its
 * quantity. Both are dependency properties; Image and IsExpanded are plain properties, so bindings
 * are not told when they change.
 */
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class PurchasedItem : DependencyObject
    {
        public static DependencyProperty cartItemProperty = DependencyProperty.Register("cartItem", typeof(ESTServices._ShoppingCartItem), typeof(PurchasedItem));

        public ESTServices._ShoppingCartItem cartItem
        {
            get { return (ESTServices._ShoppingCartItem)GetValue(cartItemProperty); }
            set { SetValue(cartItemProperty, value); }
        }

        public static DependencyProperty productProperty = DependencyProperty.Register("product", typeof(ESTServices._Products), typeof(PurchasedItem));

        public ESTServices._Products product
        {
            get { return (ESTServices._Products)GetValue(productProperty); }
            set { SetValue(productProperty, value); }
        }

        public override string ToString()
        {
            return this.product.Description;
        }

        /// <summary>
        /// Adds n with no stock check; callers enforce any limits.
        /// </summary>
        public void AddToCount(int n)
        {
            this.cartItem.Quantity += n;
        }

        public PurchasedItem()
        {

        }


        public ESTServices._BinaryObject Image { get; set; }

        public bool IsExpanded { get; set; }
    }
}
