// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace app_ctrl.avstream_monitor
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccessNotifyEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AvStreamInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAccessControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAccessNotifyEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskSettings
    {
    }
}
