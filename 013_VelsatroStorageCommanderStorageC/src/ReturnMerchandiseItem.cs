/*
 * Property bag for one merchandise line; nothing here limits Quantity to MaxQuantity or enforces
 * IsReturnable.
 */
using System;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public class ReturnMerchandiseItem {
        public decimal Amount { get; set; }
        public string Description { get; set; }
        public bool IsReturnable { get; set; }
        public int MaxQuantity { get; set; }
        public Guid ProductID { get; set; }
        public int Quantity { get; set; }
    }
}
