/*
 * Holds a customer's contact details as plain strings; the request type's customer property uses
 * this type.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes
{
    class OneLocalCustomer
    {
        public string email { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string preferred_contact_type { get; set; }
    }
}
