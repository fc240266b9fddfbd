// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.Hips
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Application
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationBase
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationGroup
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AvailableNetwork
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EnabledIntegerValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EnabledSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HipsSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MacAddress
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MacAddressData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkAccessRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkAdapterBinding
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkPacketRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Permission
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Privilege
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PrivilegeRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ResourceRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
}
