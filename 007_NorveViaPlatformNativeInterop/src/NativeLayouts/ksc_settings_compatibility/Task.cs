// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.Task
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CancelScheduleFrom
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Header
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RunAs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Schedule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScheduleDailyPause
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScheduleUserData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
}
