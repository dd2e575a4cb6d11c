/*
 * Holds an account holder's name, contact and postal fields as plain settable properties with no
 * logic, so a serializer or caller fills and reads them directly.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class AccountHolderInformation
    {
        public string address1 { get; set; }

        public string address2 { get; set; }

        public string address3 { get; set; }

        public string city { get; set; }

        public string country { get; set; }

        public string email { get; set; }

        public string firstName { get; set; }

        public string lastName { get; set; }

        public string middleName { get; set; }

        public string nameOnAccount { get; set; }

        public string phone { get; set; }

        /// <summary>
        /// Not nullable, so an unset value reads as 0 rather than null, unlike the nullable
        /// phoneCountryCode in ContactInformation.
        /// </summary>
        public int phoneCountryCode { get; set; }

        public string state { get; set; }
 
        public string zip { get; set; }

    }
}
