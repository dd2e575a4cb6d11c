using System;
using System.Globalization;
using System.Windows.Data;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Shows a flag on the control that means its opposite (the "Disable online payments" check box
    /// bound to the contract's WebAvailable), both ways.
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
