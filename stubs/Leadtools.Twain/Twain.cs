// Stand-in for the LEADTOOLS TWAIN toolkit (Leadtools.Twain), which is not served. 013 only names
// TwainSourceInformation as the type of a device-list entry's TWAIN source (DeviceSourceInfo) and
// calls none of its members, so the type is all this holds.
namespace Leadtools.Twain
{
    public class TwainSourceInformation
    {
    }
}
