/*
 * Turns .NET values into SQL literal text for the engines in DatabaseEngineType. GetSqlString maps
 * null to DEFAULT or NULL by statement type, then picks a literal form from the value's runtime
 * type, using the engine-specific boolean, binary and date helpers below. The helpers are public
 * and are also called directly, for instance by the Excel reader with its engine fixed to Excel,
 * which falls to their default branches.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Velsatro.Data
{
    #region Formatting
    public static class Formatting
    {
        #region Data String Methods --------------------------
        /// <summary>
        /// field is only compared with Notes, and sqlType only steers the null, empty-Guid and
        /// extreme-date cases; everything else depends on the value's type and the engine. Types
        /// are matched by Type.Name, so an unlisted type such as Double falls into the string
        /// branch and comes out quoted, so 1.5 gives '1.5'.
        /// </summary>
        public static string GetSqlString(string field, object value, SqlStatementType sqlType, DatabaseEngineType engine)
        {
            // An insert gets DEFAULT so the column's own default applies; every other statement
            // gets NULL.
            if (value == null || value == DBNull.Value)
                return sqlType == SqlStatementType.Insert ? "DEFAULT" : "NULL"; //Otherwise, it will cause an issue ...

            //If the data type is a byte array, return a binary literal
            else if (value is byte[])
                return ConvertBytesToSqlString((byte[])value, engine);

            #region GetSqlString of a value array of type Guid[]
            else if (value is Guid[])
            {
                //If the data type is a Guid[], return a string
                string idList = string.Empty;

                // Ids use the braced B format; two ids give ('{id1}', '{id2}'), and an empty array
                // gives ().
                if (((Guid[])value).Length > 0)
                {
                    foreach (Guid id in (Guid[])value)
                    {
                        if (idList == string.Empty)
                            idList = string.Format("'{0}'", id.ToString("B"));
                        else
                            idList += string.Format(", '{0}'", id.ToString("B"));
                    }
                }

                return string.Format("({0})", idList);
            }
            #endregion

            #region GetSqlString of value types
            else
            {
                //Value Type Conversions
                switch (value.GetType().Name)
                {
                    // Guid.Empty becomes DEFAULT only on insert; on any other statement it is
                    // written out like any other id.
                    case "Guid":
                        {
                            if ((Guid)value == Guid.Empty && sqlType == SqlStatementType.Insert)
                                return "DEFAULT"; //Otherwise, it will cause an issue ...
                            else
                                return string.Format("'{0}'", ((Guid)value).ToString("B"));
                        }

                    case "Boolean":
                        return ConvertBooleanToSqlString((bool)value, engine);

                    #region Date Time
                    // Only the date part is compared, so any time on the first or last day of the
                    // DateTime range counts as unset.
                    case "DateTime":
                        {
                            //DateTime Values . Will appear a Zero (Jan 1st 1) when not set in .NET
                            //Format Some Dates for Access, SQL Server and FoxPro...
                            if (((DateTime)value).Date == DateTime.MinValue.Date || ((DateTime)value).Date == DateTime.MaxValue.Date)
                            {
                                //Database needs to be specifcally updated to a valid value...
                                switch (sqlType)
                                {
                                    // Insert and update write DEFAULT rather than the extreme
                                    // date.
                                    case SqlStatementType.Insert:
                                    case SqlStatementType.Update:
                                        return "DEFAULT";

                                    case SqlStatementType.Delete:
                                    case SqlStatementType.Select:
                                    // For other statements on the SQL engine, the minimum date is
                                    // raised to SQL Server's lower bound; the maximum date, and
                                    // every other engine, keep the value with its time.
                                    default:
                                        //Min value for Date Time in SQL Server is January 1, 1753
                                        if (((DateTime)value).Date == DateTime.MinValue.Date && engine == DatabaseEngineType.SQL)
                                            return WrapDateStringForSql(new DateTime(1753, 1, 1), true, false, engine);
                                        else
                                            return WrapDateStringForSql((DateTime)value, true, false, engine);
                                }
                            }
                            else
                                return WrapDateStringForSql((DateTime)value, true, false, engine);
                        }
                    #endregion

                    #region Decimal
                    case "Decimal":
                        // At least two and at most eight decimals with a dot, unquoted: 5 gives
                        // 5.00 and 1.234567891 gives 1.23456789.
                        return ((Decimal)value).ToString("0.00######", NumberFormatInfo.InvariantInfo);
                    #endregion

                    #region Integer Numbers - 16, 32, 64
                    // Integers go out unquoted through ToString with the current culture.
                    case "Int16":
                        return ((Int16)value).ToString();
                    case "Int32":
                        return ((Int32)value).ToString();
                    case "Int64":
                        return ((Int64)value).ToString();
                    #endregion

                    #region Others (SKIPPED DateTime, Boolean, Decimal, Guid, all Int...)
                    default:
                        {
                            #region Check for Null / DBNull.Value or explicit NULLs
                            if (value == null || value == DBNull.Value)
                            {
                                switch (sqlType)
                                {
                                    case SqlStatementType.Insert:
                                        return "DEFAULT";
                                    default:
                                        return "NULL";
                                }
                            }
                            #endregion

                            #region Strings: Double up apostrophes and wrap in single quotes
                            else
                            {
                                // Only a field named exactly Notes has its line breaks turned into
                                // carriage returns, so a\nb becomes a\rb. The value must then be a
                                // string, or the cast throws.
                                if (field == "Notes")
                                {
                                    //Replace all new lines with a carriage return
                                    string tmp_value = ((string)value).Replace("\n\r", "\r");
                                    value = tmp_value.Replace("\n", "\r");
                                }

                                // Remaining values are converted with the invariant culture and
                                // have their apostrophes doubled, so it's gives 'it''s'.
                                return string.Format("'{0}'", Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''"));
                            }
                            #endregion
                        }
                    #endregion
                }
            }
            #endregion
        }
        public static string GetSqlString(Guid[] ids)
        {
            //If the data type is a Guid[], return a string
            string idList = string.Empty;

            if (ids == null || ids.Length == 0)
                return idList;

            foreach (Guid id in ids)
            {
                if (idList == string.Empty)
                    idList = string.Format("('{0}')", id.ToString("B"));
                else
                    idList += string.Format(",('{0}')", id.ToString("B"));
            }

            return string.Format("DECLARE @tbl GuidArray; INSERT INTO @tbl (g) VALUES {0};", idList);
        }
        #endregion

        #region Private Methods (Database Engine Type Switchs)
        /// <summary>
        /// Access gets -1 for true; every other engine, Excel included, gets 1. False is 0
        /// everywhere.
        /// </summary>
        public static string ConvertBooleanToSqlString(bool forSql, DatabaseEngineType engine)
        {
            switch (engine)
            {
                case DatabaseEngineType.MSAccess:
                    //MS Access uses -1 to represent True/Yes, but displays it as -1 (so easy to read/know)
                    //Otherswise, returns 0
                    return forSql ? "-1" : "0";

                case DatabaseEngineType.SQL:
                case DatabaseEngineType.FoxPro:
                default:
                    return forSql ? "1" : "0";
            }
        }
        /// <summary>
        /// BitConverter gives text like 0A-FF, and removing the dashes leaves 0AFF. That is written
        /// as X'0AFF' for MySQL, 0x0AFF for SQL and SQLAzure, and 0h0AFF for FoxPro; an empty array
        /// gives just the prefix.
        /// </summary>
        public static string ConvertBytesToSqlString(byte[] forSql, DatabaseEngineType engine)
        {
            string hex = BitConverter.ToString(forSql).Replace("-", "");
            switch (engine)
            {
                case DatabaseEngineType.MySQL:
                    return string.Format("X'{0}'", hex);
                case DatabaseEngineType.SQL:
                case DatabaseEngineType.SQLAzure:
                    return "0x" + hex;
                case DatabaseEngineType.FoxPro:
                    return "0h" + hex;
                default:
                    //MS Access SQL has no binary literal, so the bytes go as Base64 text
                    return string.Format("'{0}'", Convert.ToBase64String(forSql));
            }
        }
        /// <summary>
        /// Access accepts -1, or YES, TRUE or ON in any letter case. SQL, FoxPro and MySQL accept
        /// only 1, and other engines accept only TRUE in any case; everything else reads as false.
        /// On the Access and default paths a null string throws in ToUpper.
        /// </summary>
        public static bool ConvertSqlStringToBoolean(string fromSql, DatabaseEngineType engine)
        {
            switch (engine)
            {
                case DatabaseEngineType.MSAccess:
                    return (fromSql == "-1" || fromSql.ToUpper() == "YES" || fromSql.ToUpper() == "TRUE" || fromSql.ToUpper() == "ON") ? true : false;
                case DatabaseEngineType.SQL:
                case DatabaseEngineType.FoxPro:
                case DatabaseEngineType.MySQL:
                    return (fromSql == "1") ? true : false;

                default:
                    return (fromSql.ToUpper() == "TRUE") ? true : false;
            }
        }
        /// <summary>
        /// Trims the text and wraps it in the engine's date delimiters without checking or
        /// reformatting it.
        /// </summary>
        public static string WrapDateStringForSql(string dateString, DatabaseEngineType engine)
        {
            switch (engine)
            {
                #region FoxPro
                case DatabaseEngineType.FoxPro:
                    // Doubled braces in the format string are literal braces, so the result is
                    // {text}.
                    return string.Format("{{{0}}}", dateString.Trim());
                #endregion

                #region MS Access
                case DatabaseEngineType.MSAccess:
                    return string.Format("#{0}#", dateString.Trim());
                #endregion

                #region SQL
                // SQL and every unlisted engine, MySQL and Excel included, use single quotes.
                case DatabaseEngineType.SQL:
                default:
                    return string.Format("'{0}'", dateString.Trim());
                #endregion
            }
        }
        /// <summary>
        /// FoxPro and Access use yyyy-MM-dd HH:mm:ss with time and the current culture's short date
        /// without it. Other engines use yyyy-MM-dd, with or without time, unless slash is set and
        /// the culture's short date pattern starts with M, as in M/d/yyyy; then the culture's short
        /// date is used.
        /// </summary>
        public static string WrapDateStringForSql(DateTime date, bool time, bool slash, DatabaseEngineType engine)
        {
            if (time)
            {
                switch (engine)
                {
                    #region FoxPro
                    case DatabaseEngineType.FoxPro:
                        // HH is the 24-hour clock, so no AM or PM marker is needed.
                        return string.Format("{{{0}}}", date.ToString("yyyy-MM-dd HH:mm:ss"));
                    #endregion

                    #region MS Access
                    case DatabaseEngineType.MSAccess:
                        return string.Format("#{0}#", date.ToString("yyyy-MM-dd HH:mm:ss"));
                    #endregion

                    #region SQL Azure (or something else?)
                    case DatabaseEngineType.SQLAzure:
                    default:
                        if (slash && Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern.StartsWith("M"))
                            return string.Format("'{0}'", string.Format("{0} {1}", date.ToShortDateString(), date.ToString("HH:mm:ss")));
                        else
                            return string.Format("'{0}'", date.ToString("yyyy-MM-dd HH:mm:ss"));
                    #endregion
                }
            }
            else
            {
                switch (engine)
                {
                    #region FoxPro
                    case DatabaseEngineType.FoxPro:
                        // Without time, FoxPro and Access follow the current culture's short date
                        // pattern, so the text differs between cultures.
                        return string.Format("{{{0}}}", date.ToShortDateString());
                    #endregion

                    #region MS Access
                    case DatabaseEngineType.MSAccess:
                        return string.Format("#{0}#", date.ToShortDateString());
                    #endregion

                    #region SQL (also pick for default)
                    case DatabaseEngineType.SQLAzure:
                    default:
                        if (slash && Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern.StartsWith("M"))
                            return string.Format("'{0}'", date.ToShortDateString());
                        else
                            return string.Format("'{0}'", date.ToString("yyyy-MM-dd"));
                    #endregion
                }
            }
        }
        #endregion
    }
    #endregion
}
