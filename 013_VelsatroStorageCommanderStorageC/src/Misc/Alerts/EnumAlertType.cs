namespace Velsatro.StorageCommander.StorageCommanderV5.Misc.Alerts
{
    /// <summary>
    /// The kind of a general alert, as the alerts service sends it (a number). The program names
    /// no kind of its own.
    /// </summary>
    public enum EnumAlertType
    {
    }
}
