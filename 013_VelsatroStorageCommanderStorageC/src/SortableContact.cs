/*
 * Wraps a contact and exposes an area derived from its size.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{ 
    public class SortableContact
    {
        public SortableContact(ESTServices._Contact c)
        {
            Contact = c;
        }

        /// <summary>
        /// Recomputed on each read from the current Contact's size, so a 3 by 4 size gives 12.
        /// </summary>
        public decimal Area
        {
            get
            {
                return Contact.Size.X * Contact.Size.Y;
            }
        }

        public ESTServices._Contact Contact { get; set; }
    }
}
