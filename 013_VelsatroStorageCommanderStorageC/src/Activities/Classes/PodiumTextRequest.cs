/*
 * Holds a text message, the customer's name and phone number, and an integer location id.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes
{
    class PodiumTextRequest
    {
        public string customerName { get; set; }
        public string customerPhoneNumber { get; set; }
        public int locationId { get; set; }
        public string message { get; set; }
    }
}
