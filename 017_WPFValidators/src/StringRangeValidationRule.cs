/*
 * Checks binding input by the length of its text form, failing with ErrorMessage when shorter than
 * MinimumLength or, if MaximumLength is positive, longer than it.
 */
using System.Windows.Controls;
using System.Globalization;

namespace WPFValidators
{
    public class StringRangeValidationRule : ValidationRule
    {
        /// <summary>
        /// The -1 defaults switch both bounds off: no length is below -1, and the upper check runs
        /// only for a positive MaximumLength.
        /// </summary>
        int _minimumLength = -1;
        int _maximumLength = -1;
        string _errorMessage;

        public int MinimumLength
        {
            get { return _minimumLength; }
            set { _minimumLength = value; }
        }
        public int MaximumLength
        {
            get { return _maximumLength; }
            set { _maximumLength = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult validatedValue = new ValidationResult(true, null);
            string textValue = (value ?? string.Empty).ToString();

            // Example: MinimumLength 3 rejects "ab" (length 2); a null value becomes an empty
            // string of length 0.
            if (textValue.Length < MinimumLength ||
                (MaximumLength > 0 && textValue.Length > MaximumLength))
            {
                validatedValue = new ValidationResult(false, ErrorMessage);
            }

            return validatedValue;
        }
    }
}
