/*
 * WPF value converter that shows a reverse control for a bound _Transaction only when the user
 * holds one of two fixed access rights and the transaction type can be reversed. The first right
 * allows any unreversed transaction of type Adjustment, MerchandisePurchase, MoveIn, MoveOut or
 * Payment. The second right allows the same types only for transactions entered today and reported
 * on their entry date.
 */
using System;
using System.Windows.Data;
using System.Windows;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class IsReversableVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// The first right decides the whole outcome for users who hold it; the second right below
        /// is only checked for users without it.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //check for rights
            //ActiveRoleRight
            if (App.IsUserAllowedAccess(Guid.Parse("20E5603C-6A26-4C4E-A676-AEB51707BF26"))) //transactions //charges-payments subtype
            {
                // Null and reversed transactions are never visible. Any type not listed in the
                // switch falls out of it and ends collapsed.
                if (value != null && !((_Transaction)value).Reversed)
                {
                    //check transaction type
                    switch (((_Transaction)value).Type)
                    {
                        case EnumTransactionTypes.Adjustment:
                            return Visibility.Visible;

                        case EnumTransactionTypes.MerchandisePurchase:
                            return Visibility.Visible;

                        case EnumTransactionTypes.MoveIn:
                            return Visibility.Visible;

                        case EnumTransactionTypes.MoveOut:
                            return Visibility.Visible;

                        case EnumTransactionTypes.MerchandiseReturn:
                            return Visibility.Collapsed;

                        case EnumTransactionTypes.Notice:
                            return Visibility.Collapsed;

                        case EnumTransactionTypes.Payment:
                            return Visibility.Visible;
                    }
                }

                // Returned here so that a user with the first right who fails its checks is not
                // given a second chance under the same-day rule.
                return Visibility.Collapsed;
            }

			// The right is tested before the value, so a null value under this right still costs
			// an access check and then ends collapsed.
			if (App.IsUserAllowedAccess(Guid.Parse("13936B74-CBE2-4205-B26B-5AE280C19CDB")) && value != null && !((_Transaction)value).Reversed) //admin-edit transactions the same day as entering them)
            {
                    // Both dates compare only their date parts against the local date. For
                    // example, a transaction entered today with yesterday's report date stays
                    // collapsed.
                    if (((_Transaction)value).EnteredOnDate.Date == DateTime.Now.Date && ((_Transaction)value).EnteredOnDate.Date == ((_Transaction)value).ReportDate.Date)
                    {
                        //check transaction type
                        switch (((_Transaction)value).Type)
                        {
                            case EnumTransactionTypes.Adjustment:
                                return Visibility.Visible;

                            case EnumTransactionTypes.MerchandisePurchase:
                                return Visibility.Visible;

                            case EnumTransactionTypes.MoveIn:
                                return Visibility.Visible;

                            case EnumTransactionTypes.MoveOut:
                                return Visibility.Visible;

                            case EnumTransactionTypes.MerchandiseReturn:
                                return Visibility.Collapsed;

                            case EnumTransactionTypes.Notice:
                                return Visibility.Collapsed;

                            case EnumTransactionTypes.Payment:
                                return Visibility.Visible;
                        }
                    }
            }

            // Reached when the user holds neither right, or when the same-day checks or the type
            // check fail.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
