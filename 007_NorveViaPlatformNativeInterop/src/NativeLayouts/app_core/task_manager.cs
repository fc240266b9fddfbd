// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace app_core.task_manager
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Credentials
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskType
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PrincipalInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskDescriptor
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskTimestamps
    {
    }
}
