using System;
using System.Globalization;
using System.Windows.Data;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Enables a button only while something is selected: null gives false, anything else true.
    /// </summary>
    public class NullToFalseConverter : IValueConverter
    {
        public static readonly NullToFalseConverter Instance = new NullToFalseConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
