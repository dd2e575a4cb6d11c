/*
 * Shows a compact transaction cart and defines ChargeItem, one billable line of a transaction. The
 * control exposes its cart, a dirty flag and the move-in flag as dependency properties. Changing
 * IsMoveIn sets TransRows to 1 or 2. Clicking the waiveable checkbox marks the control dirty and
 * raises a bubbling Recalculate routed event that ancestors can handle. ChargeItem wraps a
 * product, billing plan or tax and picks each field from the first of these that is set. Its
 * Amount method turns a contract rate into the line's charge.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for TransactionCartMiniControl.xaml
    /// </summary>
    public partial class TransactionCartMiniControl : UserControl
    {
        /// <summary>
        /// With bubble routing the event travels up the element tree from this control, so any
        /// enclosing element can subscribe to Recalculate.
        /// </summary>
        public static RoutedEvent Recalculate_Event = EventManager.RegisterRoutedEvent("Recalculate", RoutingStrategy.Bubble, typeof(Recalculate_EventHandler), typeof(TransactionCartMiniControl));
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(Boolean), typeof(TransactionCartMiniControl));
        /// <summary>
        /// The change callback runs only when the value actually changes, so the default of false
        /// leaves TransRows at its own default of 1.
        /// </summary>
        public static DependencyProperty IsMoveInProperty = DependencyProperty.Register("IsMoveIn", typeof(Boolean), typeof(TransactionCartMiniControl), new PropertyMetadata(false, IsMoveInChanged));
        public static DependencyProperty TransactionCartProperty = DependencyProperty.Register("TransactionCart", typeof(_TransactionCart), typeof(TransactionCartMiniControl));
        public static DependencyProperty TransRowsProperty = DependencyProperty.Register("TransRows", typeof(int), typeof(TransactionCartMiniControl), new PropertyMetadata(1));

        // Declare a routed event handler delegate and specify the parameters that are passed to the method you want to handle this event.
        public delegate void Recalculate_EventHandler(object sender, RoutedEventArgs e);
        // Provide CLR accessors for the event
        public event Recalculate_EventHandler Recalculate
        {
            add { AddHandler(Recalculate_Event, value); }
            remove { RemoveHandler(Recalculate_Event, value); }
        }

        public Boolean IsDirty
        {
            get { return (Boolean)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }       
        public Boolean IsMoveIn
        {
            get { return (Boolean)GetValue(IsMoveInProperty); }
            set { SetValue(IsMoveInProperty, value); }
        }        
        public _TransactionCart TransactionCart
        {
            get { return (_TransactionCart)GetValue(TransactionCartProperty); }
            set { SetValue(TransactionCartProperty, value); }
        }
        public int TransRows
        {
            get { return (int)GetValue(TransRowsProperty); }
            set { SetValue(TransRowsProperty, value); }
        }


        public TransactionCartMiniControl()
        {
            this.InitializeComponent();

            // A new control starts out dirty.
            IsDirty = true;
        }

        private static void IsMoveInChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // For example, setting IsMoveIn to true gives TransRows 2, and setting it back to
            // false gives 1.
            if ((Boolean)e.NewValue == false)
                d.SetValue(TransRowsProperty, 1);
            else
                d.SetValue(TransRowsProperty, 2);
        }

        private void checkPayFirst_Click(object sender, RoutedEventArgs e)
        {

        }

        private void checkWaiveable_Click(object sender, RoutedEventArgs e)
        {
            // The control is marked dirty before the event is raised, so handlers of Recalculate
            // already see IsDirty as true.
            IsDirty = true;
            RaiseEvent(new RoutedEventArgs(Recalculate_Event));
        }
    }



    /// <summary>
    /// Every property checks the wrapped objects in the same order: product, then billing plan,
    /// then tax. With none set, the results are 0, empty string, Guid.Empty and zero.
    /// </summary>
    public class ChargeItem
    {

        private _BillingPlan _billingPlan;
        private _Products _product;
        private _Tax _taxItem;


        /// <summary>
        /// If a product is given, this constructor's properties report only the product, even
        /// though all three objects are stored.
        /// </summary>
        public ChargeItem(_Products p, _BillingPlan b, _Tax t)
        {
            _product = p;
            _billingPlan = b;
            _taxItem = t;
        }

        public ChargeItem(_BillingPlan b)
        {
            _billingPlan = b;
        }

        public ChargeItem(_Products p)
        {
            _product = p;
        }

        public ChargeItem(_Tax t)
        {
            _taxItem = t;
        }

        public Int32 AccountId
        {
            get
            {
                if (_product != null)
                    return _product.AccountId;

                if (_billingPlan != null)
                    return _billingPlan.AccountId;

                if (_taxItem != null)
                    return _taxItem.AccountId;

                return 0;
            }
        }

        public _BillingPlan BillingPlan
        {
            get { return _billingPlan; }
            set { _billingPlan = value; }
        }

        public String Description
        {
            get
            {
                if (_product != null)
                    return _product.Description;

                if (_billingPlan != null)
                    return _billingPlan.Description;

                if (_taxItem != null)
                    return _taxItem.Description;

                return String.Empty;
            }
        }

        public Guid Id
        {
            get
            {
                if (_product != null)
                    return _product.ProductId;

                if (_billingPlan != null)
                    return _billingPlan.BillingPlanId;

                if (_taxItem != null)
                    return _taxItem.TaxId;

                return Guid.Empty;
            }
        }

        public _Products Product
        {
            get { return _product; }
            set { _product = value; }
        }

        public _Tax TaxItem
        {
            get { return _taxItem; }
            set { _taxItem = value; }
        }

        public String Type
        {
            // Products report their type's trimmed text. A billing plan gives "Rent", a tax gives
            // "Tax", and an empty item gives "".
            get 
            {
                if (_product != null)
                    return _product.Type.ToString().Trim();

                if (_billingPlan != null)
                    return "Rent";

                if (_taxItem != null)
                    return "Tax";

                return "";
            }
        }


        /// <summary>
        /// Worked values with rate 80: a percent product with Amount 0.10 gives 8.000, not rounded.
        /// A fixed product returns its own Amount. A billing plan returns 80 itself. Tax is rounded
        /// to two places with decimal Math.Round's default to-even rule, so tax 0.05 at rate 12.50
        /// gives 0.625, which becomes 0.62.
        /// </summary>
        public Decimal Amount(Decimal contractRate)
        {
            if (_product != null)
            {
                if (_product.IsPercent) //use contractRate as closing amt
                    return _product.Amount * contractRate;
                else //use amt
                    return _product.Amount;
            }

            if (_billingPlan != null)
                return contractRate;

            if (_taxItem != null)
                return Math.Round(contractRate * _taxItem.Amount, 2);

            return Decimal.Zero;
        }
    }

}
