using System;
using System.Globalization;
using System.Windows.Data;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Shows a flag on the control that means its opposite (the "Disable online payments" check box
    /// bound to the contract's WebAvailable; in 010 the "Fixed" choice beside a "Percent" one bound to
    /// IsPercent), both ways.
    /// </summary>
    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value as bool? ?? false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value as bool? ?? false);
        }
    }
}
