using System;
using System.Windows.Controls;
using System.Globalization;

namespace WPFValidators
{
    public class AmountRangeValidateRule : ValidationRule
	{
        private decimal _minimumAmount;
        private decimal _maximumAmount;
        private string _errorMessage;
        private string _invalidMessage;

        public decimal MinimumAmount
        {
            get { return _minimumAmount; }
            set { _minimumAmount = value; }
        }

        public decimal MaximumAmount
        {
            get { return _maximumAmount; }
            set { _maximumAmount = value; }
        }

        /// <summary>
        /// When value cannot be converted to decimal
        /// </summary>
        public string InvalidValueMessage
        {
            get { return _invalidMessage; }
            set { _invalidMessage = value; }
        }

        /// <summary>
        /// When value is outside min/max range.
        /// </summary>
        public string OutOfRangeErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			ValidationResult result = new ValidationResult(true, null);
			try
			{
                // A null value counts as zero, so it passes unless MinimumAmount is above zero.
                // Conversion uses cultureInfo, the binding culture, rather than the thread culture.
                decimal enteredamount = Convert.ToDecimal(value ?? 0, cultureInfo);

                // A MaximumAmount of zero or less disables the upper bound; for example, with Min
                // 10 and Max 0, 5 fails and 1000 passes.
                if (enteredamount < MinimumAmount || (MaximumAmount > 0 && enteredamount > MaximumAmount))
				    result = new ValidationResult(false, OutOfRangeErrorMessage);
			}
			catch
			{
				result = new ValidationResult(false, InvalidValueMessage);
			}
			return result;
		}
	}
}
