/*
 * Pairs a queue list item with a selection flag, so a list can show a checkbox beside each pending
 * document.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class myPendingDoc
    {
        public myPendingDoc(bool s, ESTServices._QueueListItem q)
        {
            IsSelected = s;
            QueueListItem = q;
        }

        public bool IsSelected { get; set; }

        public ESTServices._QueueListItem QueueListItem { get; set; }
    }
}
