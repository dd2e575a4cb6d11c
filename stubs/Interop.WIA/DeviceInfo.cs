// Stand-in for the Windows Image Acquisition automation library's interop assembly (WIA), a COM
// library that no registry serves. 013 names only WIA.DeviceInfo, as the type of a device-list
// entry's WIA device (DeviceSourceInfo), and calls none of its members; 013's own
// WIA/WiaInterop.cs holds the WIA enums, so they are not repeated here.
namespace WIA
{
    public interface DeviceInfo
    {
    }
}
