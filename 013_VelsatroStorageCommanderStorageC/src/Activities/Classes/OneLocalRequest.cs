/*
 * Bundles a customer, a unit and an event type; each new instance gets a fresh Guid id by default.
 */
using System;

namespace Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes
{
    class OneLocalRequest
    {
        public Guid id { get; set; } = Guid.NewGuid();
        public OneLocalCustomer customer { get; set; }
        public string event_type { get; set; }
        public OneLocalUnit unit { get; set; }
    }
}
