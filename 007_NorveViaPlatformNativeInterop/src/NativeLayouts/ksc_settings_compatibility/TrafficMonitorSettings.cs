// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.TrafficMonitorSettings
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomRootCA
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomRootCASettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DomainExclusion
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IncludeSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IncludesSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PortSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PortsMonitoringSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrafficDecodingSettings
    {
    }
}
