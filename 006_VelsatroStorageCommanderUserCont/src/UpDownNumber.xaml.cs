using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;


namespace Velsatro.StorageCommander.UserControls
{
    /// <summary>
    /// Interaction logic for UpDownNumber.xaml
    /// </summary>
    public partial class UpDownNumber : UserControl
    {
        // Using a DependencyProperty as the backing store for Value.  This enables animation, styling, binding, etc...
        public static DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(short), typeof(UpDownNumber));

        // Using a DependencyProperty as the backing store for MinValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(short), typeof(UpDownNumber),
            new PropertyMetadata(MinValueChanged));

        /// <summary>
        /// Min value changed - make sure the current value is still within the range. 
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        static private void MinValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Raising the minimum above the current value pulls Value up to it; lowering the
            // minimum leaves Value alone.
            UpDownNumber This = (UpDownNumber)d;
            short currentValue = (short)This.GetValue(ValueProperty);
            short newmin = (short)e.NewValue;
            if (currentValue < newmin)
            {
                This.SetValue(ValueProperty, newmin);
            }
        }

        public short MinValue
        {
            get { return (short)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for MaxValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(short), typeof(UpDownNumber),
            new PropertyMetadata(MaxValueChanged));

        /// <summary>
        /// Max value changed - make sure the current value is still within the range
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        static private void MaxValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Lowering the maximum below the current value pulls Value down to it; raising it
            // leaves Value alone.
            UpDownNumber This = (UpDownNumber)d;
            short currentValue = (short)This.GetValue(ValueProperty);
            short newmax = (short)e.NewValue;
            if (currentValue > newmax)
            {
                This.SetValue(ValueProperty, newmax);
            }
        }
        public short MaxValue
        {
            get { return (short)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public short Value
        {
            get { return (short)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpDownNumber()
        {
            // Value starts at 0, so setting MinValue to 1 already lifts it to 1 through
            // MinValueChanged. All three are set before InitializeComponent so the bound text box
            // starts at this value.
            MinValue = 1;
            MaxValue = 99;
            Value = MinValue;

            InitializeComponent();
        }

        /// <summary>
        /// Handle the up button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUp_Click(object sender, RoutedEventArgs e)
        {
            // The buttons are RepeatButtons, so holding one fires this repeatedly; the guard stops
            // at MaxValue, so the short never overflows.
            if (Value < MaxValue)
            {
                Value++;
            }
        }

        /// <summary>
        /// Handle the down button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDown_Click(object sender, RoutedEventArgs e)
        {
            if (Value > MinValue)
            {
                Value--;
            }
        }

        /// <summary>
        /// Handle entering text into the text box.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Marking the input handled drops the typed characters before the text box sees them.
            e.Handled = !AreAllValidNumericChars(e.Text);
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Test for valid chars
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool AreAllValidNumericChars(string str)
        {
            bool ret = true;

            // A single separator, sign or symbol typed on its own is let through whole, so the
            // digit test below never rejects it.
            if (str == NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator ||
                str == NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator ||
                str == NumberFormatInfo.CurrentInfo.CurrencySymbol ||
                str == NumberFormatInfo.CurrentInfo.NegativeSign ||
                str == NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol ||
                str == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator ||
                str == NumberFormatInfo.CurrentInfo.NumberGroupSeparator ||
                str == NumberFormatInfo.CurrentInfo.PercentDecimalSeparator ||
                str == NumberFormatInfo.CurrentInfo.PercentGroupSeparator ||
                str == NumberFormatInfo.CurrentInfo.PercentSymbol ||
                str == NumberFormatInfo.CurrentInfo.PerMilleSymbol ||
                str == NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol ||
                str == NumberFormatInfo.CurrentInfo.PositiveSign)
            {
                return ret;
            }
            // An empty string skips the loop and counts as valid.
            int size = str.Length;
            for (int i = 0; i < size; i++)
            {
                char ch = str[i];
                ret = ret && char.IsDigit(ch);
            }
            return ret;
        }

        /// <summary>
        /// ValueChange Event
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged;

        /// <summary>
        /// Handle the text change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textboxNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            short value;

            // When parsing fails (empty text, a lone sign or separator, or a number outside the
            // short range such as "40000"), value is left at 0, and the clamp below then turns it
            // into MinValue.
            short.TryParse(textboxNumber.Text, out value);

            Value = value;

            // The text box binding is one way, so typed text reaches Value only through this
            // handler; clamping here keeps Value within MinValue and MaxValue.
            if (Value > MaxValue)
            {
                Value = MaxValue;

            }
            else if (Value < MinValue)
            {
                Value = MinValue;
            }

            // Raised on every text change, even when the clamped Value ends up the same as before.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
    }
}
