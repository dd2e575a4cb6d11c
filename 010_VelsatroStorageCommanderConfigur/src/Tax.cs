/*
 * Holds a decimal tax amount and reports validation errors through IDataErrorInfo, which WPF
 * bindings query for each property by name.
 */
using System.ComponentModel;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public class Tax : IDataErrorInfo
    {
        decimal dAmount;
        public decimal Amount 
        {
            get
            {
                return dAmount;
            }
            set
            {
                dAmount = value;
            }
        }

        public string Error
        {
            // No error is reported at the object level. Errors come only from the indexer below.
            get { return null; }
        }

        public string this[string name]
        {
            get
            {
                string errorMessage = null;
                // Only Amount is checked, and only negative values fail. Zero and any other
                // property name return null.
                if (name == "Amount" && dAmount < 0)
                    errorMessage = "Amount must not be less than 0.";

                return errorMessage;

            }
        }
    }
}
