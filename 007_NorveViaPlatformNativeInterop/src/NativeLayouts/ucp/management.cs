// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ucp.management
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChangeDeviceAliasParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemoveServiceForHardwareIdParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServiceInstallation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserDeviceInfo
    {
    }
}
