/*
 * Shows a transaction cart and tells its container when totals must be recalculated. Clicking the
 * waiveable check box marks the control dirty and raises the bubbling Recalculate routed event, so
 * any ancestor that listens for it does the recalculation. IsMoveIn switches TransRows between one
 * and two rows. CustomerView and TransactionCart are plain dependency properties for the XAML to
 * bind to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Threading;
using Velsatro.Financial.Processing;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for TransactionCartControl.xaml
    /// </summary>
    public partial class TransactionCartControl : UserControl
    {
        /// <summary>
        /// Recalculate follows the standard routed-event pattern: a registered RoutedEvent plus a
        /// CLR event whose add and remove go through AddHandler and RemoveHandler.
        /// </summary>
        public delegate void Recalculate_EventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// Bubble routing sends the event from this control up through its parent elements, so a
        /// window or page can handle it without a direct reference to this control.
        /// </summary>
        public static RoutedEvent Recalculate_Event =
            EventManager.RegisterRoutedEvent("Recalculate", RoutingStrategy.Bubble, typeof(Recalculate_EventHandler), typeof(TransactionCartControl));

        public event Recalculate_EventHandler Recalculate
        {
            add { AddHandler(Recalculate_Event, value); }
            remove { RemoveHandler(Recalculate_Event, value); }
        }
        public static DependencyProperty CustomerViewProperty
            = DependencyProperty.Register("CustomerView", typeof(bool), typeof(TransactionCartControl), new PropertyMetadata(false));

        public bool CustomerView
        {
            get { return (bool)GetValue(CustomerViewProperty); }
            set { SetValue(CustomerViewProperty, value); }
        }

        public static DependencyProperty IsDirtyProperty
            = DependencyProperty.Register("IsDirty", typeof(bool), typeof(TransactionCartControl));

        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }        

        /// <summary>
        /// The change callback keeps TransRows in step with this flag whenever the flag changes
        /// value.
        /// </summary>
        public static DependencyProperty IsMoveInProperty
            = DependencyProperty.Register("IsMoveIn", typeof(bool), typeof(TransactionCartControl), new PropertyMetadata(false, IsMoveInChanged));

        public bool IsMoveIn
        {
            get { return (bool)GetValue(IsMoveInProperty); }
            set { SetValue(IsMoveInProperty, value); }
        }

        public static DependencyProperty TransactionCartProperty
            = DependencyProperty.Register("TransactionCart", typeof(_TransactionCart), typeof(TransactionCartControl));

        public _TransactionCart TransactionCart
        {
            get { return (_TransactionCart)GetValue(TransactionCartProperty); }
            set { SetValue(TransactionCartProperty, value); }
        }
        /// <summary>
        /// The default of 1 matches the IsMoveIn default of false, because the callback does not
        /// run until IsMoveIn actually changes.
        /// </summary>
        public static DependencyProperty TransRowsProperty
            = DependencyProperty.Register("TransRows", typeof(int), typeof(TransactionCartControl), new PropertyMetadata(1));

        public int TransRows
        {
            get { return (int)GetValue(TransRowsProperty); }
            set { SetValue(TransRowsProperty, value); }
        }



        private static void IsMoveInChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // false gives 1 row and true gives 2. TransRows can still be set directly, but the
            // next IsMoveIn change overwrites it.
            if (!((bool)e.NewValue))
            {
                d.SetValue(TransRowsProperty, 1);
            }
            else
            {
                d.SetValue(TransRowsProperty, 2);
            }
        }


        public TransactionCartControl()
        {
            InitializeComponent();
            // The control starts dirty, so a fresh cart counts as needing calculation before
            // anything is clicked.
            IsDirty = true;
        }


        private void checkPayFirst_Click(object sender, RoutedEventArgs e)
        {
        }


       

        /// <summary>
        /// Marks the control dirty before raising the event, so handlers of Recalculate see IsDirty
        /// as true.
        /// </summary>
        private void checkWaiveable_Click(object sender, RoutedEventArgs e)
        {
            IsDirty = true; 
            this.RaiseEvent(new RoutedEventArgs(Recalculate_Event));
        }
    }
}
