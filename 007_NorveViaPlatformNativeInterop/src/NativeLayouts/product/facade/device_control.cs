// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.facade.device_control
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceEmergencyAccessContainer
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceEmergencyAccessRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PrincipalInfo
    {
    }
}
