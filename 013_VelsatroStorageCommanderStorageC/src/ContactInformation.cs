/*
 * Carries a person's or business's name, address, email and phone as settable properties;
 * TransactionReportDetails uses it for its shippingInformation.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class ContactInformation
    {
        public string address1 { get; set; }

        public string address2 { get; set; }

        public string address3 { get; set; }

        public string businessName { get; set; }

        public string city { get; set; }

        public string country { get; set; }

        public string email { get; set; }

        public string firstName { get; set; }

        public string lastName { get; set; }

        public string middleName { get; set; }

        public string phone { get; set; }

        /// <summary>
        /// Nullable, so an unset country code stays null and can be told apart from an explicit 0.
        /// </summary>
        public int? phoneCountryCode { get; set; }

        public string state { get; set; }

        public string zip { get; set; }
    }
}
