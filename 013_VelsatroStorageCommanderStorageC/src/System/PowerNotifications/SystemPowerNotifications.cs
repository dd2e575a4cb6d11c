using System;
using Microsoft.Win32;

namespace System.PowerNotifications
{
    #region Enum(s)

    /// <summary>
    /// The power-broadcast event types (PBT_*) Windows sends with WM_POWERBROADCAST, with their
    /// Windows values.
    /// </summary>
    public enum PowerBroadcastType
    {
        /// <summary>
        /// The computer is about to enter a suspended state.
        /// </summary>
        PBT_APMSUSPEND = 0x0004,

        /// <summary>
        /// The computer has resumed after being suspended, by a user action.
        /// </summary>
        PBT_APMRESUMESUSPEND = 0x0007,

        /// <summary>
        /// The power status of the computer has changed (for example, it moved to battery).
        /// </summary>
        PBT_APMPOWERSTATUSCHANGE = 0x000A
    }

    #endregion Enum(s)

    #region Class(es)

    /// <summary>
    /// The power event a SystemPowerNotifications.PowerModeChanged handler receives.
    /// </summary>
    public class PowerNotificationArgs : EventArgs
    {
        public PowerNotificationArgs(PowerBroadcastType mode)
        {
            Mode = mode;
        }

        public PowerBroadcastType Mode { get; private set; }
    }

    /// <summary>
    /// Raises PowerModeChanged when Windows suspends, resumes or changes its power status. The
    /// events come from Windows' power broadcasts through Microsoft.Win32.SystemEvents, on the
    /// thread that first subscribed when that thread pumps messages (the UI thread).
    /// </summary>
    public static class SystemPowerNotifications
    {
        static SystemPowerNotifications()
        {
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
        }

        public static event SystemPowerNotificationEventHandler PowerModeChanged;

        private static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            PowerBroadcastType mode;
            switch (e.Mode)
            {
                case PowerModes.Suspend:
                    mode = PowerBroadcastType.PBT_APMSUSPEND;
                    break;
                case PowerModes.Resume:
                    mode = PowerBroadcastType.PBT_APMRESUMESUSPEND;
                    break;
                default:
                    mode = PowerBroadcastType.PBT_APMPOWERSTATUSCHANGE;
                    break;
            }
            PowerModeChanged?.Invoke(null, new PowerNotificationArgs(mode));
        }
    }

    #endregion Class(es)
}
