/*
 * WPF value converter that shows the rate for a bound _Contract as a currency string. The
 * contract's billing period chooses which rate pair is used, and the unit status chooses between
 * the contract's own rate and the standard rate of the unit's size. Any case it cannot resolve
 * falls through to zero formatted as currency.
 */
using System;
using System.Linq;
using System.Windows.Data;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class GetContractRateConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                //contract rate
                var contract = value as _Contract;
                // Without a billing plan or unit size, no rate can be picked, so the code drops to
                // the zero result below.
                if (contract != null && contract.BillingPlan != null && contract.Unit.Size != null)
                {
                    // ToString("C") formats with the current thread culture, not the culture
                    // argument passed to the converter.
                    switch (contract.BillingPlan.BillingPeriod)
                    {
                        // Daily, hourly and weekly follow one rule: a rented unit shows the
                        // contract's rate, and every other status shows the size's standard rate.
                        case EnumBillingPeriodTypes.Daily:
                            if (contract.Unit.Status == EnumUnitStatus.Rented)
                                return contract.DailyRate.ToString("C");
                            else
                                return contract.Unit.Size.StandardDailyRate.ToString("C");
                        case EnumBillingPeriodTypes.Hourly:
                            if (contract.Unit.Status == EnumUnitStatus.Rented)
                                return contract.HourlyRate.ToString("C");
                            else
                                return contract.Unit.Size.StandardHourlyRate.ToString("C");
                        // Monthly also shows the contract rate for a reserved unit whose rate
                        // differs from standard. For example, MonthlyRate 90 against
                        // StandardMonthlyRate 100 on a reserved unit shows 90, while a vacant unit
                        // shows 100.
                        case EnumBillingPeriodTypes.Monthly:
                            //if its a contract whose monthly rate deviates from the standard, but is still reserved, return monthly rate
                            if (contract.MonthlyRate != contract.Unit.Size.StandardMonthlyRate && contract.Unit.Status == EnumUnitStatus.Reserved)
                                return contract.MonthlyRate.ToString("C");
                            else
                            {
                                //check is rented
                                if (contract.Unit.Status == EnumUnitStatus.Rented)
                                    return contract.MonthlyRate.ToString("C");
                                else
                                    return contract.Unit.Size.StandardMonthlyRate.ToString("C");
                            }
                        case EnumBillingPeriodTypes.Weekly:
                            if (contract.Unit.Status == EnumUnitStatus.Rented)
                                return contract.WeeklyRate.ToString("C");
                            else
                                return contract.Unit.Size.StandardWeeklyRate.ToString("C");
                        default:
                            break;
                    }
                }
            }

            // Reached for null or non-contract values, a missing plan or size, and billing periods
            // not handled above; it formats 0 as currency.
            decimal blah = 0.00M;
            return blah.ToString("C");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
