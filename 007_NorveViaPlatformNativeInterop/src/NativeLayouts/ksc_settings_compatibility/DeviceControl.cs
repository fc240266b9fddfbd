// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.DeviceControl
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AllowedOperations
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntiBridgingExclusion
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntiBridgingRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntiBridgingSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Attribute
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BusAccessRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceAccessRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExtendedBluetoothSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileFormatFilter
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileOperations
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileOperationsMonitoringSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HidSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Principal
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PrinterAdvancedSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Schedule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrustedDevice
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrustedWirelessNetwork
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WirelessSettings
    {
    }
}
