/*
 * A plain settings object for one location, identified by a GUID. It holds boolean flags for which
 * operations are allowed or required, and has no logic or validation of its own.
 */
namespace Velsatro.StorageCommander.ConfigurationManager.Misc
{
    public class FacilitySettings
    {
        /// <summary>
        /// Every flag starts as false on construction, because nothing here initialises them, so
        /// callers must set each one they rely on.
        /// </summary>
        public bool AllowEntityEdits { get; set; }
        public bool AllowMerchandiseSales { get; set; }
        public bool AllowMoveIns { get; set; }
        public bool AllowPayments { get; set; }
        public bool AllowPhoto { get; set; }
        public bool AllowReservations { get; set; }
        public bool AllowUpdateAutopay { get; set; }
        public bool CollectEmployerInfo { get; set; }
        public bool CollectMilitaryInfo { get; set; }
        public bool ContractManagerSignature { get; set; }
        public System.Guid LocationID { get; set; }
        public bool RequireInsurance { get; set; }
        public bool RequirePhoto { get; set; }
    }
}
