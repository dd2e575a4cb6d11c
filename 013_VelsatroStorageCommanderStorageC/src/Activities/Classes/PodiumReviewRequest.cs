/*
 * Carries a person's name, email and phone number, plus an integration name and a location id.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes
{
    public class PodiumReviewRequest
    {
        public string email { get; set; }
        public string firstName { get; set; }
        public string integrationName { get; set; }
        public string lastName { get; set; }
        /// <summary>
        /// Since this is an int, it reads 0 if never assigned.
        /// </summary>
        public int locationId { get; set; }
        public string phoneNumber { get; set; }
    }
}
