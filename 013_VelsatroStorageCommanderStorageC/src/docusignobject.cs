/*
 * A plain mutable record with contract, envelope, location and signature IDs, send and last
 * check-in times, a completion flag, and free-text status and type strings. It has no behaviour of
 * its own.
 */
using System;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class DocuSignObject
    {
        public bool Complete { get; set; }
        public Guid ContractID { get; set; }
        public Guid EnvelopeID { get; set; }
        public DateTime LastCheckIn { get; set; }
        public Guid LocationID { get; set; }
        public DateTime SendDate { get; set; }
        public Guid SignatureID { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
    }
}
