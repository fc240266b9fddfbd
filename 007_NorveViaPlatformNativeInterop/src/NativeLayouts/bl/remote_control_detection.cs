// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.remote_control_detection
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationsChangedEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationsTaskStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NewApplicationDetectedEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskSettings
    {
    }
}
