using System.Runtime.Serialization;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The ZIP-code lookup's answer for one code, read from its JSON.
    /// </summary>
    [DataContract]
    public class QuickZip
    {
        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string County { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string ZipCode { get; set; }
    }

    /// <summary>
    /// One place offered in CityStateListWindow.
    /// </summary>
    public class CityStateZip
    {
        public string City { get; set; }

        public string County { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }
    }
}
