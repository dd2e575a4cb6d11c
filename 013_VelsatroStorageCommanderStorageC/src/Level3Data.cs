/*
 * Holds optional order-level detail for a transaction: commodity and customer codes, requester and
 * shipping location codes, and discount, duty, shipping and VAT figures.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class Level3Data
    {
        public string commodityCode { get; set; }

        public string customerBillingName { get; set; }

        public string customerCode { get; set; }

        /// <summary>
        /// The amounts and orderDate are nullable, so an unset value stays null instead of becoming
        /// 0 or DateTime.MinValue.
        /// </summary>
        public double? discountAmount { get; set; }

        public double? dutyAmount { get; set; }

        public DateTime? orderDate { get; set; }

        public string requesterCity { get; set; }

        public string requesterCountryCode { get; set; }

        public string requesterName { get; set; }

        public string requesterPostalCode { get; set; }

        public string requesterStateCode { get; set; }

        public string shipFromZipCode { get; set; }

        public double? shippingAmount { get; set; }

        public string shipToCountryCode { get; set; }

        public string shipToZipCode { get; set; }

        public double? vatAmount { get; set; }

        public double? vatRate { get; set; }
    }
}
