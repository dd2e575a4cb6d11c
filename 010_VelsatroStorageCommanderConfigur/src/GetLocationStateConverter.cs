/*
 * Converts a location into the Region of its first address whose Type matches the EnumAddressTypes
 * member named by the converter parameter. It returns an empty string for null input, missing
 * location info or address list, or no match.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public class GetLocationStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                _Location myLocation = value as _Location;
                if (myLocation != null && myLocation.LocationInfo != null)
                {
                    // The parameter must be a member name of EnumAddressTypes. Enum.Parse throws
                    // on a null or unknown name.
                    EnumAddressTypes myType = (EnumAddressTypes)Enum.Parse(typeof(EnumAddressTypes), parameter.ToString());
                    if (myLocation.LocationInfo.Addresses != null)
                    {
                        foreach (_Address addr in myLocation.LocationInfo.Addresses)
                        {
                            // The first matching address wins, and later ones of the same type are
                            // ignored.
                            if (addr.Type == myType)
                            {
                                return addr.Region;
                            }
                        }
                    }
                }
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Passes the edited value back unchanged, with no reverse lookup.
            return value;
        }
    }
}
