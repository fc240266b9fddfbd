// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.SystemIntegrityMonitor
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CreateSnapshotTaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceMonitoringSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileAndRegistryMonitorRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileAndRegistryMonitoringSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileModificationType
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileMonitoringObject
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileMonitoringScope
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IntegrityMonitorScope
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OnDemandTaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryModificationType
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryMonitoringObject
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryMonitoringScope
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SimPrincipal
    {
    }
}
