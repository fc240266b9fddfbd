using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native helper that the traffic monitor settings wrapper calls to copy a ports monitoring record
/// into another (its setter), declared as the other native assign helpers of Module1 are.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignPortsMonitoringSettings(ksc_settings_compatibility.TrafficMonitorSettings.PortsMonitoringSettings* p0, ksc_settings_compatibility.TrafficMonitorSettings.PortsMonitoringSettings* p1);
}
