// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.FileAv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompoundFilesBackgroundCheckSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompoundFilesSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompoundFilesSizeLimitSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanObject
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SleepMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SleepModeApp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SleepModeApps
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SleepModeSchedule
    {
    }
}
