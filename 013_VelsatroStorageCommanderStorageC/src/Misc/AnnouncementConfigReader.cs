/*
 * Turns JSON text into settings through Json.NET; the top-level "Settings" object maps onto
 * AnnouncementSettings, whose properties bind to keys containing spaces.
 */
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc
{
    public static class AnnouncementConfigReader
    {
        public static AnnouncementSettingsFile ReadSettings(string content)
        {
            return JsonConvert.DeserializeObject<AnnouncementSettingsFile>(content);
        }
    }

    public class AnnouncementSettingsFile
    {
        [JsonProperty("Settings")]
        public AnnouncementSettings Settings { get; set; }
    }

    public class AnnouncementSettings
    {
        [JsonProperty("Time to Display")]
        public int TimeToDisplay { get; set; } = 15;

        [JsonProperty("Disable Countdown")]
        public bool DisableCountdown { get; set; }
    }
}
