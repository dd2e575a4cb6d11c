/*
 * Provides WPF binding converters and a row style selector that turn service objects and raw
 * values into display text or styles. The phone converter is a round trip: editing goes through
 * ConvertBack, which strips the text to digits for the source, and Convert formats those digits
 * again for display. The percent/currency and address converters inspect the bound object at
 * runtime and fall back to an empty string when it lacks what they need. The transaction converter
 * builds a readable label from a transaction parent's type and the item kinds in its groups. The
 * style selector keeps one flag per instance, so its output depends on the order of calls rather
 * than on the item.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class LocalPhoneConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                string sInput = value.ToString().Trim();

                if (sInput.Length == 0)
                    return "";

                if (culture == null)
                    culture = System.Globalization.CultureInfo.CurrentCulture;

                // Formatting applies only to US or Canadian facilities, and a binding parameter of
                // "TEST" turns it off; otherwise the trimmed input is returned as is.
                if (App.IsFacilityInUSOrCanada() && parameter?.ToString() != "TEST")
                {
                    if (sInput.Length >= 10)
                    {
                        // Everything after the sixth digit goes into the last group, so
                        // "5551234567" gives "(555) 123-4567" and "55512345678" gives "(555)
                        // 123-45678".
                        return string.Format("({0}) {1}-{2}", sInput.Substring(0, 3), sInput.Substring(3, 3), sInput.Substring(6));
                    }
                    else if (sInput.Length > 3)
                    {
                        // Inputs of 4 to 9 characters get a blank area code, e.g. "1234567" gives
                        // "(   ) 123-4567" and "12345" gives "(   ) 123-45".
                        return string.Format("(   ) {0}-{1}", sInput.Substring(0, 3), sInput.Substring(3));
                    }
                    else
                    {
                        // Up to three characters, the original bound object is returned rather
                        // than the trimmed string.
                        return value;
                    }
                }

                return sInput;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // "(555) 123-4567" comes back as "5551234567"; a null value becomes an empty string
            // rather than null.
            if (value != null)
                return OnlyNumbers(value.ToString());

            return "";
        }

        /// <summary>
        /// Keeps only the ASCII digits 0 to 9; letters, spaces and punctuation are all dropped.
        /// </summary>
        private string OnlyNumbers(string sIn)
        {
            string sOut = "";

            foreach (char c in sIn)
            {
                if (c >= '0' && c <= '9')
                    sOut += c;
            }

            return sOut;
        }
    }

    public class PercentOrCurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Properties are read by reflection, so any object with IsPercent and Amount
                // properties works, whatever its type.
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.GetProperty;
                System.Reflection.Binder binder = null;
                Object[] args = null;
                Type type = value.GetType();
                System.Reflection.PropertyInfo propertyInfo = type.GetProperty("IsPercent");
                string retVal = "";

                // Only IsPercent is checked for existence; Amount is read without a check and must
                // convert to decimal.
                if (propertyInfo != null)
                {
                    // The "P" format multiplies by 100, so an Amount of 0.05 shows as five percent
                    // with two decimals. Both formats use the thread's current culture, not the
                    // culture argument.
                    if (type.InvokeMember("IsPercent", flags, binder, value, args).ToString() == "True")
                        retVal = System.Convert.ToDecimal(type.InvokeMember("Amount", flags, binder, value, args)).ToString("P");
                    else
                        retVal = System.Convert.ToDecimal(type.InvokeMember("Amount", flags, binder, value, args)).ToString("C");
                }
                else {
                    return "";
                }
 
                return retVal;
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class SelectAddressByTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // A value that is not an _Entity becomes null here, and the null-conditional check
                // below then yields an empty string.
                ESTServices._Entity entity = value as ESTServices._Entity;

                // Determine what the type of address is by the binding parameter or assume primary
                string addressType;

                if (parameter == null)
                {
                    addressType = ESTServices.EnumAddressTypes.Primary.ToString();
                }
                else
                {
                    addressType = parameter.ToString();
                }

                // Enum.Parse is case-sensitive and throws when the parameter names no
                // EnumAddressTypes member.
                EnumAddressTypes enumAddressType = (EnumAddressTypes)Enum.Parse(typeof(EnumAddressTypes), addressType);

                if (entity?.Addresses != null)
                {
                    // The first address whose type matches is returned, even if others of the same
                    // type follow.
                    foreach (_Address address in entity.Addresses)
                    {
                        if (address.Type == enumAddressType)
                        {
                            return address;
                        }
                    }
                }
            }

            // An empty string, not null, is returned when the value is null or no address matches.
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Passes the edited value back unchanged.
            return value;
        }
    }

    public class TransactionTypeEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The type must match _TransactionParent exactly, so derived types get an empty
            // string. A null value throws at GetType.
            if (value.GetType() == typeof(ESTServices._TransactionParent))
            {
                string retVal = string.Empty;

                ESTServices._TransactionParent transParent = value as ESTServices._TransactionParent;

                // For charges, the label lists the charge kinds found in each group, in a fixed
                // order: rent, merchandise, tax, fees, insurance, deposit.
                if (transParent.Parent.Type == ESTServices.EnumTransactionTypes.Charge)
                {
                    foreach (ESTServices._TransactionGroup transGroup in transParent.Transactions)
                    {
                        // The first kind found gets the "Charge " prefix and later ones are
                        // appended with a comma. A group holding tax and fee items gives "Charge
                        // Tax, Fee(s)". Each group is checked separately, so two groups with rent
                        // give "Charge Rent, Rent". A charge with none of these kinds yields an
                        // empty string.
                        if (transGroup.TransactionItems.Any(t => t.Type == ESTServices.EnumTransactionItemTypes.ChargeRent))
                        {
                            switch (retVal)
                            {
                                case "":
                                    retVal = "Charge Rent";
                                    break;

                                default:
                                    retVal += ", Rent";
                                    break;
                            }
                        }

                        if (transGroup.TransactionItems.Any(t => t.Type == ESTServices.EnumTransactionItemTypes.ChargeMerchandise))
                        {
                            switch (retVal)
                            {
                                case "":
                                    retVal = "Charge Merchandise";
                                    break;

                                default:
                                    retVal += ", Merchandise";
                                    break;
                            }
                        }

                        if (transGroup.TransactionItems.Any(t => t.Type == ESTServices.EnumTransactionItemTypes.ChargeTax))
                        {
                            switch (retVal)
                            {
                                case "":
                                    retVal = "Charge Tax";
                                    break;

                                default:
                                    retVal += ", Tax";
                                    break;
                            }
                        }

                        if (transGroup.TransactionItems.Any(t => t.Type == ESTServices.EnumTransactionItemTypes.ChargeFee))
                        {
                            switch (retVal)
                            {
                                case "":
                                    retVal = "Charge Fee(s)";
                                    break;

                                default:
                                    retVal += ", Fee(s)";
                                    break;
                            }
                        }

                        if (transGroup.TransactionItems.Any(t => t.Type == ESTServices.EnumTransactionItemTypes.ChargeInsurance))
                        {
                            switch (retVal)
                            {
                                case "":
                                    retVal = "Charge Insurance";
                                    break;

                                default:
                                    retVal += ", Insurance";
                                    break;
                            }
                        }

                        if (transGroup.TransactionItems.Any(t => t.Type == ESTServices.EnumTransactionItemTypes.ChargeDeposit))
                        {
                            switch (retVal)
                            {
                                case "":
                                    retVal = "Charge Deposit";
                                    break;

                                default:
                                    retVal += ", Deposit";
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // Other types are shown by their enum name with a space before each capital
                    // after the first character. A name like "AbcDef" becomes "Abc Def";
                    // charCounter only skips index 0.
                    int i, charCounter = 0;
                    string correctString = transParent.Parent.Type.ToString().Trim();

                    for (i = 0; i < correctString.Length; i++)
                    {
                        if (charCounter > 0 && Char.IsUpper(correctString[i]))
                            retVal += " ";

                        retVal += correctString[i];
                        charCounter++;
                    }
                }

                return retVal;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Alternates between two styles on every call, whatever the item. A fresh instance starts with
    /// DefaultSyle.
    /// </summary>
    public class AlternateingRowStyleSelector : StyleSelector
    {
        bool isAlternate;
        public Style AlternateStyle { get; set; }
        public Style DefaultSyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            Style style = isAlternate ? AlternateStyle : DefaultSyle;

            // The flag persists between calls, so re-selecting a row, as happens with
            // virtualization, can give it the other style.
            isAlternate = !isAlternate; //Alternate my boolean switch here for the next call.

            return style;

        }

    }
}
