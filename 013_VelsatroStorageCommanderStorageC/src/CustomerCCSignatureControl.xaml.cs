/*
 * Presents the card-signature step of a payment and reports how it ends to ancestor elements
 * through bubbling routed events. The Cancel button raises Signature_Cancelled. The sign button
 * opens a modal SignatureWindow on the same Cart, and only when that window is accepted does it
 * copy the captured signature onto this control's Cart and raise Signature_Complete. Cart must be
 * set before the sign button is used. On load the control tints the window that hosts it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

#pragma warning disable 1591

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class CustomerCCSignatureControl : UserControl {
        public delegate void Signature_CancelledEventHandler(object sender, RoutedEventArgs e);
        public delegate void Signature_CompleteEventHandler(object sender, RoutedEventArgs e);
        public delegate void Signature_ErrorEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// Registered with no default, so Cart is null until a binding or caller sets it; the sign
        /// handler then fails on its first dereference, and the failure is only logged.
        /// </summary>
        public static DependencyProperty CartProperty = DependencyProperty.Register(
            "Cart", typeof(ESTServices._CartContainer), typeof(CustomerCCSignatureControl));

        /// <summary>
        /// Bubble routing lets a handler on any ancestor, such as the hosting window, receive the
        /// event without subscribing to this control directly.
        /// </summary>
        public static RoutedEvent Signature_CancelledEvent = EventManager.RegisterRoutedEvent(
            "Signature_Cancelled", RoutingStrategy.Bubble, typeof(Signature_CancelledEventHandler), typeof(CustomerCCSignatureControl));

        public static RoutedEvent Signature_CompleteEvent = EventManager.RegisterRoutedEvent(
            "Signature_Complete", RoutingStrategy.Bubble, typeof(Signature_CompleteEventHandler), typeof(CustomerCCSignatureControl));

        public static RoutedEvent Signature_ErrorEvent = EventManager.RegisterRoutedEvent(
            "Signature_Error", RoutingStrategy.Bubble, typeof(Signature_ErrorEventHandler), typeof(CustomerCCSignatureControl));

        public ESTServices._CartContainer Cart { get => (ESTServices._CartContainer)GetValue(CartProperty); set => SetValue(CartProperty, value); }

        // Provide CLR accessors for the event
        public event Signature_CancelledEventHandler Signature_Cancelled { add => AddHandler(Signature_CancelledEvent, value); remove => RemoveHandler(Signature_CancelledEvent, value); }

        public event Signature_CompleteEventHandler Signature_Complete { add => AddHandler(Signature_CompleteEvent, value); remove => RemoveHandler(Signature_CompleteEvent, value); }

        public event Signature_ErrorEventHandler Signature_Error { add => AddHandler(Signature_ErrorEvent, value); remove => RemoveHandler(Signature_ErrorEvent, value); }

        public CustomerCCSignatureControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers run synchronously inside RaiseEvent, so any exception they throw ends up here
        /// and is logged, not passed on.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e) {
            try {
                var newEventArgs = new RoutedEventArgs(Signature_CancelledEvent);
                RaiseEvent(newEventArgs);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void buttonSignReceipt_Click(object sender, RoutedEventArgs e) {
            try {
                // The window opens at the stored customer-window position, is given this control's
                // Cart, and is put in credit-card signature mode.
                var signatureWindow = new SignatureWindow {
                    Top = Properties.Settings.Default.CustomerWindowTop,
                    Left = Properties.Settings.Default.CustomerWindowLeft,
                    Cart = Cart,
                    TranType = SignatureWindow.SignatureType.CreditCardPayment
                };

                // ShowDialog blocks until the window closes, and a null result counts as not
                // accepted, so on cancel nothing is copied or raised.
                if (signatureWindow.ShowDialog() ?? false) {
                    // The signature is copied before the event is raised so that
                    // Signature_Complete handlers already see it on this control's Cart.
                    Cart.Payment.CreditCardPayment.Signature = signatureWindow.Cart.Payment.CreditCardPayment.Signature;
                    RaiseEvent(new RoutedEventArgs(Signature_CompleteEvent));
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Walks up the logical tree, starting at this control's parent, until it reaches a Window,
        /// then tints that window. Any window type deriving from Window, directly or through
        /// another class, is matched by this test.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // Parent is null while the control is not in a logical tree, in which case the loop is
            // skipped and no window is tinted.
            var parent = Parent;
            while (parent != null && !(parent is Window)) {
                parent = LogicalTreeHelper.GetParent(parent);
            }
            if (parent is Window window)
                window.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e) {
        }
    }
}
