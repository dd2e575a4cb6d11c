using Microsoft.ApplicationInsights.DataContracts;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace System.PowerNotifications
{
    #region Enum(s)

    /// <summary>
    /// <para />Contains values that indicate the state of the display.
    /// <para />This enumeration is used with the POWERBROADCAST_SETTING structure that accompanies a PBT_POWERSETTINGCHANGE event.
    /// <para />MSDN: https://msdn.microsoft.com/en-us/library/windows/desktop/aa394173(v=vs.85).aspx
    /// <para />Documentation: https://github.com/dahall/Vanara/blob/master/PInvoke/PowrProf/PowrProf.cs#L2496
    /// </summary>
    public enum MonitorState
    {
        /// <summary>
        /// The display is off.
        /// </summary>
        Off = 0,

        /// <summary>
        /// The display is on.
        /// </summary>
        On = 1
    }

    #endregion Enum(s)

    #region Struct(s)

    /// <summary>
    /// <para /><para />MSDN Old: https://msdn.microsoft.com/library/windows/desktop/aa363256(v=vs.85).aspx, https://msdn.microsoft.com/en-us/library/windows/desktop/aa363257(v=vs.85).aspx
    /// <para />MSDN: https://msdn.microsoft.com/en-us/library/windows/desktop/aa363257(v=vs.85).aspx
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct POWERBRODCAST_SETTING
    {
        /// <summary>
        /// Field order follows the native POWERBROADCAST_SETTING layout, because the struct is
        /// sequential and is read straight from the event buffer. Moving, adding or removing a
        /// field before Data shifts every later offset and misreads the payload. PowerSetting names
        /// the setting that changed, so a handler should check it before reading Data as a display
        /// state.
        /// </summary>
        public Guid PowerSetting;
        /// <summary>
        /// DataLength is the byte count of the payload that starts at Data. Read Data only when
        /// this length covers it. For the display state, that payload holds a MonitorState value, 0
        /// for Off and 1 for On.
        /// </summary>
        public uint DataLength;
        /// <remarks>
        /// The buffer to this parameter contains the size and the data where Data[0] is the first element.  
        /// If the first entry is defined as DataLength, the rest of the buffer contains the actual POWERBROADCAST_SETTING event payload. 
        /// If the first entry is "Data", there is no DataLength and Data[0] is the first byte of the event payload.
        /// </remarks>
        public bool Data;
    }

    #endregion Struct(s)

    #region Delegate(s)

    /// <summary>
    /// The function must be of type DEVICE_NOTIFY_CALLBACK and not DEVICE_NOTIFY_WINDOW- otherwise we NEED a valid hWnd. This means we cannot put any code in our WndProc
    /// </summary>
    public delegate uint PowerSettingNotificationEventHandler(uint dwControl, uint dwEventType, IntPtr lpEventData, IntPtr lpContext);

    /// <summary>
    /// http://www.pinvoke.net/default.aspx/Delegates/PowerSettingNotificationEventHandler.html#<para />
    /// </summary>
    public delegate void SystemPowerNotificationEventHandler(object sender, PowerNotificationArgs args);

    #endregion Delegate(s)
}
