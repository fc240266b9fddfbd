// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.log_inspector
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomReportsAgregationEndReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomReportsAgregationStartReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedBruteForceReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedChangesPrivilegedAdmGroupReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedCustomReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedExplicitCredentialsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedNetworkLogonSessionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedNewServiceInstalledReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedPossibleKerberosForgedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectedWindowsEventLogAbuseReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LogInspectorProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PredefinedRuleReport
    {
    }
}
