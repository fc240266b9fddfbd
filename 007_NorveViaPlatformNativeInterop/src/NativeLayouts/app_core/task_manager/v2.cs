// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace app_core.task_manager.v2
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Credentials
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRequestCompleteCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IStateChangeRequestCompletionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskConfigurationEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskConfigurationModifier
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskConfigurationModifier_PragueAdHoc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskProfile
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskSession
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskSettingsModifier
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskStateEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITaskType
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PragueStructureWrapper
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RequestInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskConfiguration
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskIfaceInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskPoliciedConfiguration
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskPolicy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskProfileDescriptor
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskSessionDescriptor
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskTimestamps
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskTypeInfo
    {
    }
}
