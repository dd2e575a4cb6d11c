/*
 * Confirmation dialog for reversing a transaction: the caller fills the display properties before
 * showing it, and only the Yes button closes it with a true DialogResult.
 */
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class ConfirmReversalWindow : Window
    {
        // Static members
        public static DependencyProperty CardAndAmountProperty = DependencyProperty.Register("CardAndAmount", typeof(string), typeof(ConfirmReversalWindow));
        public static DependencyProperty CustomerNameProperty = DependencyProperty.Register("CustomerName", typeof(string), typeof(ConfirmReversalWindow));
        /// <summary>
        /// This prompt is shown when the caller sets no message of its own.
        /// </summary>
        public static DependencyProperty MessageTextProperty = DependencyProperty.Register("MessageText", typeof(string), typeof(ConfirmReversalWindow), 
                                                                    new PropertyMetadata("Reverse The Selected Transaction?"));
        public static DependencyProperty ReversalReasonProperty = DependencyProperty.Register("ReversalReason", typeof(string), typeof(ConfirmReversalWindow));
        public static DependencyProperty UnitNameProperty = DependencyProperty.Register("UnitName", typeof(string), typeof(ConfirmReversalWindow));
        public static DependencyProperty VoidCCProperty = DependencyProperty.Register("VoidCC", typeof(bool), typeof(ConfirmReversalWindow));
      
        // Public Members
        public string CardAndAmount
        {
            get { return (string)GetValue(CardAndAmountProperty); }
            set { SetValue(CardAndAmountProperty, value); }
        }
        public string CustomerName
        {
            get { return (string)GetValue(CustomerNameProperty); }
            set { SetValue(CustomerNameProperty, value); }
        }
        public string MessageText
        {
            get { return (string)GetValue(MessageTextProperty); }
            set { SetValue(MessageTextProperty, value); }
        }
        public string ReversalReason
        {
            get { return (string)GetValue(ReversalReasonProperty); }
            set { SetValue(ReversalReasonProperty, value); }
        }
        public string UnitName
        {
            get { return (string)GetValue(UnitNameProperty); }
            set { SetValue(UnitNameProperty, value); }
        }
        public bool VoidCC
        {
            get { return (bool)GetValue(VoidCCProperty); }
            set { SetValue(VoidCCProperty, value); }
        }

        // Construct/deconstruct
        #region Constructor
        public ConfirmReversalWindow()
        {
            InitializeComponent();
        }
        #endregion

        // Events
        #region EventHandlers        
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown; otherwise reading its Icon throws.
            this.Icon = this.Owner.Icon;    // Inherit the icon from the owner.
        }
        private void buttonYes_Click(object sender, RoutedEventArgs e)
        {
            // Only this button sets a result; any other way of closing leaves DialogResult unset,
            // so a ShowDialog caller does not get true.
            DialogResult = true;
            this.Close();
        }
        #endregion
    }
}
