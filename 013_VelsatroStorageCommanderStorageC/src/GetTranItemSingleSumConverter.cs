/*
 * WPF value converter that nets the items of a bound _TransactionGroup into one signed total shown
 * as currency. Receivable items count positive on their normal-balance side and negative on the
 * opposite side. Liability items use the reverse signs, and items of any other account type are
 * skipped. A null value shows zero.
 */
using System;
using System.Windows.Data;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class GetTranItemSingleSumConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Running total over all items of the group; an empty group leaves it at zero.
                decimal ChargeResult = 0.0M;

                //get the transaction items
                var tranItems = (value as _TransactionGroup).TransactionItems;
                // On each item only one side is used: the normal-balance side when it is greater
                // than zero, otherwise the opposite side with the inverse sign.
                foreach (_TransactionItem tranItem in tranItems)
                {
                    //Amount
                    switch (tranItem.AccountType)
                    {
                        // Receivable adds. A debit-normal item with DebitAmount 50 adds 50; with
                        // DebitAmount 0 and CreditAmount 50 it subtracts 50.
                        case EnumAccountTypes.Receivable:
                            switch (tranItem.NormalBalance)
                            {
                                case EnumNormalBalance.Credit:
                                    if (tranItem.CreditAmount > 0.00M)
                                        ChargeResult = ChargeResult + tranItem.CreditAmount;
                                    else
                                        ChargeResult = ChargeResult - tranItem.DebitAmount;
                                    break;
                                default:
                                    if (tranItem.DebitAmount > 0.00M)
                                        ChargeResult = ChargeResult + tranItem.DebitAmount;
                                    else
                                        ChargeResult = ChargeResult - tranItem.CreditAmount;
                                    break;
                            }
                            break;
                        // Liability mirrors the receivable signs. A credit-normal item with
                        // CreditAmount 20 subtracts 20, so together with the receivable example
                        // above the total is 30.
                        case EnumAccountTypes.Liability:
                            switch (tranItem.NormalBalance)
                            {
                                case EnumNormalBalance.Credit:
                                    if (tranItem.CreditAmount > 0.00M)
                                        ChargeResult = ChargeResult - tranItem.CreditAmount;
                                    else
                                        ChargeResult = ChargeResult + tranItem.DebitAmount;
                                    break;
                                default:
                                    if (tranItem.DebitAmount > 0.00M)
                                        ChargeResult = ChargeResult - tranItem.DebitAmount;
                                    else
                                        ChargeResult = ChargeResult + tranItem.CreditAmount;
                                    break;
                            }
                            break;
                            
                    }
                }
                return ChargeResult.ToString("C");
            }
            else
                return 0.00M.ToString("C");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
