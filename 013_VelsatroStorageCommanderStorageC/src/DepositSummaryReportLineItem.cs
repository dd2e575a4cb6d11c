/*
 * Describes one deposit row: its date, ids, merchant and location fields, sales, refund and
 * chargeback counts with their totals, fees, and gross and net amounts;
 * DepositSummaryReportResponse returns an array of these.
 */
using System;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class DepositSummaryReportLineItem
    {
        public int chargebackCount { get; set; }

        /// <summary>
        /// Money fields here are decimal while counts are int; the fee and transaction classes use
        /// double for amounts instead.
        /// </summary>
        public decimal chargebackTotal { get; set; }

        public DateTime depositDate { get; set; }

        public int depositId { get; set; }

        public decimal grossDepsoit { get; set; }

        public string LocationId { get; set; }

        public string merchantDisplayname { get; set; }

        public string merchantIdentifier { get; set; }

        public decimal netDeposit { get; set; }

        public int refundCount { get; set; }

        public decimal refundTotal { get; set; }

        public int salesCount { get; set; }

        public decimal salesTotal { get; set; }

        public decimal totalFees { get; set; }

    }
}
