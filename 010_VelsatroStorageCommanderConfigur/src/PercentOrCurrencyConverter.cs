/*
 * Formats any object that has IsPercent and Amount properties, read through reflection, either as
 * a percentage with three decimals or as currency in the current culture. Null input and objects
 * without IsPercent give an empty string. ConvertBack throws, so bindings using this converter
 * must be one-way.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Reflection;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public class PercentOrCurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                BindingFlags myPropertyBinding = System.Reflection.BindingFlags.GetProperty;
                Binder myBinder = null;
                object[] myArgs = null;
                Type myType = value.GetType();

                PropertyInfo myIsPercentProp = myType.GetProperty("IsPercent");
                string myFormatFormat = "";
                if (myIsPercentProp != null)
                {
                    // Compares the property's text with "True", so a bool IsPercent of true
                    // selects the percent format.
                    if (myType.InvokeMember("IsPercent", myPropertyBinding, myBinder, value, myArgs).ToString() == "True")
                    {
                        // A new CultureInfo gives a writable NumberFormat. Changing
                        // PercentDecimalDigits on the shared current culture's format can throw
                        // because it may be read-only.
                        NumberFormatInfo myInfo = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
                        myInfo.PercentDecimalDigits = 3;
                        // "P" multiplies by 100, so an Amount of 0.0825 shows as 8.250 with the
                        // culture's percent sign. Amount must convert to decimal.
                        myFormatFormat = System.Convert.ToDecimal(myType.InvokeMember("Amount", myPropertyBinding, myBinder, value, myArgs)).ToString("P", myInfo);
                    }
                    else
                    {
                        // "C" uses the current culture's symbol and digits, e.g. 12.5 shows as
                        // $12.50 under en-US.
                        myFormatFormat = System.Convert.ToDecimal(myType.InvokeMember("Amount", myPropertyBinding, myBinder, value, myArgs)).ToString("C");
                    }
                }
                else
                {
                    return "";
                }

                return myFormatFormat;
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
