/*
 * Formats stored phone digits for display in the (area) exchange-number style when the facility is
 * in the US or Canada. In the other direction it keeps only the digits, so formatting typed by the
 * user is not stored.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public class LocalPhoneConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)            // Used when gathering data from Database to display in the screen.
        {
            if (value != null)
            {
                string ph = value.ToString().Trim();

                if (ph.Length == 0)
                {
                    return "";
                }

                if(culture == null)
                {
                    culture = CultureInfo.CurrentCulture;
                }

                // Facilities outside the US or Canada, or the "TEST" parameter, get the trimmed
                // text without formatting.
                if (!(App.IsFacilityUSOrCanada.Value) || ((parameter != null) && (parameter.ToString() == "TEST")))
                {
                    return ph;
                }

                // "5551234567" becomes "(555) 123-4567". Any characters after ten go after the
                // dash, so "55512345678" becomes "(555) 123-45678".
                if (ph.Length >= 10)
                {
                    return String.Format("({0}) {1}-{2}", ph.Substring(0, 3), ph.Substring(3, 3), ph.Substring(6));
                }
                else if (ph.Length > 3)
                {
                    return String.Format("(   ) {0}-{1}", ph.Substring(0, 3), ph.Substring(3));
                }
                // One to three characters return the original value, which is not trimmed.
                return value;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)     // Used when you are entering data into the screen to save in Database.
        {
            if (value != null)
            {
               // "(555) 123-4567" is stored as "5551234567". A null value is stored as an empty
               // string.
               return OnlyNumbers(value.ToString());
            }
            return "";
        }

        private string OnlyNumbers(string sIn)
        {
            string ph = "";
            string strIn = sIn;

            for (int i = 0; i < strIn.Length; i++)
            {
                char ph2 = strIn[i];

                // Only ASCII digits are kept, and spaces, brackets, dashes and letters are
                // dropped.
                if (((ph2 >= '0') && (ph2 <= '9')))
                {
                    ph = ph + ph2.ToString();
                }
            }
            return ph;
        }
    }
}
