/*
 * Describes one fee row with its amount, deposit id and received date, the month and year it
 * applies to, and a location.
 */
using System;
using System.Xml.Serialization;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class FeeReportLineItem
    {
        public double amount { get; set; }

        public int depositId { get; set; }

        public DateTime depositReceivedDate { get; set; }

        /// <summary>
        /// With XmlSerializer, a null description is written as an element marked xsi:nil rather
        /// than being left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string description { get; set; }

        public int forMonth { get; set; }

        public int forYear { get; set; }

        public string LocationId { get; set; }
    }
}
