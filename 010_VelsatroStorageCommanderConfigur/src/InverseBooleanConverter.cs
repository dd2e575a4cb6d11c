using System;
using System.Globalization;
using System.Windows.Data;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Shows a flag on the control that means its opposite (the "Fixed" choice beside a "Percent"
    /// one bound to IsPercent), both ways.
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
