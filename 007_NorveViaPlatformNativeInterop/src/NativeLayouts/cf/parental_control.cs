// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace cf.parental_control
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Application
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationCategoryId
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Category
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DayRestriction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GameSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IApplicationEnumerator
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IUserApplicationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PeriodicInterval
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Restriction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScheduleRestriction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TimeOfDayRange
    {
    }
}
