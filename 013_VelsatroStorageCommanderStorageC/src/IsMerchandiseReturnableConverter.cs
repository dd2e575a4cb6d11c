/*
 * WPF value converter that gives the visibility of a merchandise-return control for a bound
 * _Transaction. It returns Visibility.Collapsed on every path; the access-right check and the
 * transaction filters decide only which return statement is reached.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class IsMerchandiseReturnableConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// The right is checked first. A transaction that is null, reversed, a payment or a move-in
        /// skips the switch.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //check for rights
            //ActiveRoleRight
            if (App.IsUserAllowedAccess(Guid.Parse("20E5603C-6A26-4C4E-A676-AEB51707BF26"))) //transactions //charges-payments subtype
            {
                //check transaction type
                if (value != null && !((_Transaction)value).Reversed && ((_Transaction)value).Type != EnumTransactionTypes.Payment && ((_Transaction)value).Type != EnumTransactionTypes.MoveIn)
                {
                    // MerchandisePurchase, MoveOut and all other types each return Collapsed.
                    switch (((_Transaction)value).Type)
                    {

                        case EnumTransactionTypes.MerchandisePurchase:
                            return Visibility.Collapsed;

                        case EnumTransactionTypes.MoveOut:
                            return Visibility.Collapsed;

                        default:
                            return Visibility.Collapsed;
                    }
                }
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
