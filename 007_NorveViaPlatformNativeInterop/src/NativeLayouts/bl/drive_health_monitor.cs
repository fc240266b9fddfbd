// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.drive_health_monitor
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveCommonInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveHealthHistoryItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveHealthInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveHealthMonitorScanTaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveSmartInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveTemperature
    {
    }
}
