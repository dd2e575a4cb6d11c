/*
 * Shows or collapses an alert's dismiss button, binding the Alert itself and reading its
 * IsDismissible flag.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc.Alerts
{
    /// <summary>
    /// An alert's dismiss button shows only when the alert can be dismissed.
    /// </summary>
    public class AlertDismissibleVisConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not an Alert, null included, collapses the button.
            Alert alert = value as Alert;
            return alert != null && alert.IsDismissible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
