/*
 * WPF value converter that shows, as currency, the amount a rate change would add to a contract's
 * current rate. A percent change is taken as a fraction of the current rate, a positive maximum
 * caps the resulting rate, and an optional flag rounds the amount to a whole unit.
 */
using System;
using System.Windows.Data;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;


namespace Velsatro.StorageCommander.StorageCommanderV5
{
    //This should only be used in the rate changes panel when a new rate change effective date is picked
    public class GetProjectedRateChangeAmount : IValueConverter
    {
        /// <summary>
        /// A percent Amount is used as a multiplier, so with CurrentRate 100 and Amount 0.05 the
        /// amount is 5.00. With MaximumAmount 100 and CurrentRate 95, an amount of 10 is cut to 5,
        /// and a CurrentRate already above 100 gives 0. A MaximumAmount of zero or less means no
        /// cap, and the cap is skipped when the amount is not positive. Round uses Math.Round's
        /// default to-even rule, so 2.5 becomes 2. A null value shows zero.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            decimal projectedAmount = 0;

            var thisRateChange = (_RateChangeItem)value;
            if (thisRateChange != null)
            {
                projectedAmount = thisRateChange.RateChange.IsPercent ? Math.Round(thisRateChange.Contract.CurrentRate * thisRateChange.RateChange.Amount, 2) : thisRateChange.RateChange.Amount;
                if (projectedAmount > 0.00M && thisRateChange.RateChange.MaximumAmount > 0.00M)
                {
                    if (thisRateChange.Contract.CurrentRate > thisRateChange.RateChange.MaximumAmount)
                        projectedAmount = 0.00M;
                    else if ((thisRateChange.Contract.CurrentRate + projectedAmount) > thisRateChange.RateChange.MaximumAmount)
                        projectedAmount = thisRateChange.RateChange.MaximumAmount - thisRateChange.Contract.CurrentRate;
                }
            }
            if (thisRateChange != null && thisRateChange.RateChange.Round)
                projectedAmount = Math.Round(projectedAmount, 0);

            return projectedAmount.ToString("C");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
