/*
 * Holds an id and a type string, both null until assigned.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes
{
    class PodiumReviewResponse
    {
        public string id { get; set; }
        public string type { get; set; }
    }
}
