/*
 * Exposes a payment method and a transaction cart as bindable properties for its XAML. On load it
 * gives the hosting window the same light blue background that the signature control uses.
 */
using System.Windows;
using System.Windows.Controls;

#pragma warning disable 1591

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class CustomerPaymentControl : UserControl {
        /// <summary>
        /// Because the property metadata gives no default, CustomerPaymentMethod starts as this
        /// enum's zero value, Cash.
        /// </summary>
        public enum EnumPaymentMethod {
            Cash,
            Check,
            CreditCard,
            DebitCard
        }

        public static DependencyProperty CustomerPaymentMethodProperty = DependencyProperty.Register(
            "CustomerPaymentMethod", typeof(EnumPaymentMethod), typeof(CustomerPaymentControl));

        /// <summary>
        /// Registered without a default or a change callback, so TransactionCart stays null until
        /// set, and changing it runs no code here.
        /// </summary>
        public static DependencyProperty TransactionCartProperty = DependencyProperty.Register(
            "TransactionCart", typeof(ESTServices._TransactionCart), typeof(CustomerPaymentControl));

        public EnumPaymentMethod CustomerPaymentMethod { get => (EnumPaymentMethod)GetValue(CustomerPaymentMethodProperty); set => SetValue(CustomerPaymentMethodProperty, value); }

        public ESTServices._TransactionCart TransactionCart { get => (ESTServices._TransactionCart)GetValue(TransactionCartProperty); set => SetValue(TransactionCartProperty, value); }

        public CustomerPaymentControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Climbs the logical tree, starting at this control's parent, to the first Window and sets
        /// its background, giving every window hosting this control the same tint as the signature
        /// screen.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // If the walk reaches the top of the logical tree without meeting a Window, parent
            // ends as null and the background is left unchanged.
            var parent = Parent;
            while (parent != null && !(parent is Window)) {
                parent = LogicalTreeHelper.GetParent(parent);
            }
            if (parent is Window window)
                window.Background = System.Windows.Media.Brushes.AliceBlue;
        }
    }
}
