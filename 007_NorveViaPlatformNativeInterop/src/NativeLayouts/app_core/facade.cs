// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace app_core.facade
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExecutionResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IMonitoringTask
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IMonitoringTaskConfigEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IMonitoringTaskStateEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IOnDemandTask
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IOnDemandTaskConfigEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IOnDemandTaskSession
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IOnDemandTaskSessionController
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IOnDemandTaskStateEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IServiceSettingsEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISettingsModifier
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MonitoringTaskConfig
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OnDemandTaskConfig
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OnDemandTaskConfigOptional
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServiceConfig
    {
        public byte Enabled;
        public global::NativeLayouts.NativeObject Settings;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServicePolicy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskStartupConfig
    {
    }
}
