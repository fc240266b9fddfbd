// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.home_device_protection
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkConnectionState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkDescriptor
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OpenPortsInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserProvidedDeviceInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WirelessNetworkWeakSettings
    {
    }
}
