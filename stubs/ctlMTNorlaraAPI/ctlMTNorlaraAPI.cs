// Stand-in for the interop types that tlbimp generates from the MagTek MTNorlaraAPI OCX
// (ctlMTNorlaraAPI.dll), which can't be had here. Only the members 002 and 007 use; it is
// compiled into 007's assembly ctlMTNorlaraAPI beside 007's event provider. No COM runs here.
using System.Runtime.InteropServices;

namespace ctlMTNorlaraAPI
{
    [ComImport, Guid("5D2A8E9B-6E4A-4B5C-9C2B-2E7F3B1A0D11"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _MTNorlaraAPI
    {
        int GetDevice(int lplDeviceContext, ref string lpszDeviceName);
        int OpenDevice(string lpszDeviceName);
        int CloseDevice(string lpszDeviceName);
        int SetValue(ref string lpszOptions, string lpszSection, string lpszKey, ref string lpszValue, ref int lplBufferSize);
        int GetValue(string lpszOptions, string lpszSection, string lpszKey, ref string lpszResult, ref int lplBufferSize);
        int SetIndexValue(ref string lpszOptions, string lpszSection, string lpszKey, int lpiIndex, string lpszValue, ref int lplBufferSize);
        int GetIndexValue(string lpszOptions, string lpszSection, string lpszKey, int lpiIndex, ref string lpszResult, ref int lplBufferSize);
        int QueryInfo(string lpszDeviceName, string lpszQueryParam, ref string lpszResult, ref int lplLength);
        int ProcessCheck(string lpszDeviceName, string lpszOptions, ref string lpszDocInfo, ref int lplDocInfoSize);
        int SendCommand(string lpszDeviceName, string lpszCommand, ref string lpszResult, ref int lplLength);
        int GetImage(string lpszDeviceName, string lpszImageId, ref string lpszImageBuffer, ref int lplImageSize);
        void LogEnable(short bEnable);
        void SetLogLevel(int lpLevel);
        void SetLogFileHandle(int lpHandle);
    }

    // The control's outgoing (event) dispinterface; its events are not known.
    [ComImport, Guid("C5C2C26E-7D3F-47C2-8E18-55DEF968574D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __MTNorlaraAPI
    {
    }

    [ComVisible(false)]
    public interface __MTNorlaraAPI_Event
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __MTNorlaraAPI_SinkHelper : __MTNorlaraAPI
    {
        public int m_dwCookie;
    }
}
