using System;
using System.Globalization;
using System.Windows.Data;

namespace WPFConverters
{
    /// <summary>
    /// Gives a date without its time of day, as a short date, so items on the same day fall into
    /// one group.
    /// </summary>
    public class DateOnlyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString("d", culture);
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
