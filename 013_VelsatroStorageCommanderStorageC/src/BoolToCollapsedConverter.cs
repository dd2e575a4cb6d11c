/*
 * WPF value converter that turns a bound bool into a Visibility, where the converter parameter
 * "NOT" inverts the mapping, and that turns a Visibility back into a bool.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class BoolToCollapsedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is trimmed and upper-cased, so " not " and "Not" also invert; any
            // other text or no parameter gives the normal mapping.
            string parameterString = "";
            if (parameter != null)
                parameterString = parameter.ToString().Trim().ToUpper();

            if (value != null)
            {
                // A non-null value that is not a bool throws InvalidCastException from this
                // unboxing cast.
                if ((bool)value)
                {
                    if (parameterString == "NOT")
                        return Visibility.Collapsed;
                    return Visibility.Visible;
                }
                if (parameterString == "NOT")
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }

            // A null value gives Hidden, which keeps the element's layout space, unlike Collapsed.
            return Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // Only Visible maps back to true; Hidden and Collapsed both give false, and the
                // NOT parameter is not applied here.
                if ((Visibility)value == Visibility.Visible)
                    return true;
                return false;
                                      
            }

            throw new NotImplementedException();
        }
    }
}
