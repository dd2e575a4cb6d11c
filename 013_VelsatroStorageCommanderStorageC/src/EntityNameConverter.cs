/*
 * WPF value converter that builds a display name from a bound _Entity: the business name for
 * businesses, otherwise a trimmed person name in one of two orders, or an empty string when no
 * name parts exist. ConvertBack is not supported.
 */
using System;
using System.Windows.Data;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class EntityNameConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                var entity = value as _Entity;

                if (entity.IsBusiness)
                    return entity.BusinessName;
                else
                {
                    // Both name parts present: they are joined, each trimmed, in the order the
                    // parameter selects.
                    if (entity.FirstName != null && entity.LastName != null)
                    {
                        // The parameter match is exact and case-sensitive. For example, FirstName
                        // " Ann " and LastName "Lee" give "Lee, Ann" with "LastNameFirst" and "Ann
                        // Lee" with any other parameter.
                        if (parameter != null && parameter.ToString() == "LastNameFirst")
                            return string.Format("{0}, {1}", entity.LastName.Trim(), entity.FirstName.Trim());
                        else
                            return string.Format("{0} {1}", entity.FirstName.Trim(), entity.LastName.Trim());
                    }
                    else
                    {
                        //else check for firstname or lastname
                        if (entity.LastName != null)
                        {
                            // With only one part present, that part is returned trimmed, with no
                            // comma; the last name is checked first.
                            return entity.LastName.Trim();
                        }
                        else if (entity.FirstName != null)
                        {
                            return entity.FirstName.Trim();
                        }
                        else
                            return "";
                    }
                }
            }
            else
                return "";
        }

        /// <summary>
        /// Display-only converter: reverse binding throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
