using System;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// One entry on a calendar day. Tag holds the record it stands for (_CalendarEvent,
    /// _ContractListItem, _TransactionParent or _ProjectedItems); its type picks the template
    /// and what a double-click opens.
    /// </summary>
    public class CalendarItem
    {
        public DateTime Date { get; set; }

        public bool IsUrgent { get; set; }

        public object Tag { get; set; }

        public string Title { get; set; }
    }
}
