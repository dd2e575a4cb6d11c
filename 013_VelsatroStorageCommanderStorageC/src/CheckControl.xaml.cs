using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The check tender of the payment screens and the bank account of ACH auto-pay: the fields
    /// write straight into Payment.CheckPayment, the amount into Payment.CheckBalance.
    /// </summary>
    public partial class CheckControl : UserControl
    {
        public static readonly DependencyProperty BalanceDueProperty = DependencyProperty.Register
                    ("BalanceDue", typeof(decimal), typeof(CheckControl), new FrameworkPropertyMetadata(new decimal(0), FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty IsAchEftProcessedProperty = DependencyProperty.Register
                    ("IsAchEftProcessed", typeof(bool), typeof(CheckControl), new PropertyMetadata(false));

        public static readonly DependencyProperty PaymentProperty = DependencyProperty.Register
                    ("Payment", typeof(_PaymentBucket), typeof(CheckControl));

        public decimal BalanceDue
        {
            get { return (decimal)GetValue(BalanceDueProperty); }
            set { SetValue(BalanceDueProperty, value); }
        }

        /// <summary>
        /// True once the check has gone through the processor electronically (ACH/EFT); the
        /// payment window then has to be finished.
        /// </summary>
        public bool IsAchEftProcessed
        {
            get { return (bool)GetValue(IsAchEftProcessedProperty); }
            set { SetValue(IsAchEftProcessedProperty, value); }
        }

        public _PaymentBucket Payment
        {
            get { return (_PaymentBucket)GetValue(PaymentProperty); }
            set { SetValue(PaymentProperty, value); }
        }

        public CheckControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets go of the scanned check image.
        /// </summary>
        public void UnInit()
        {
            imageCheckFront.Source = null;
        }
    }

    /// <summary>
    /// Checks a radio button when the bound enum equals its ConverterParameter; checking it
    /// writes that value back.
    /// </summary>
    public class CheckEnumMatchConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true.Equals(value) ? parameter : Binding.DoNothing;
        }
    }
}
