// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.ExclusionsSettings
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CertificateStorageSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CodeInjectionRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DnsLookupRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EDRExclusionsSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExcludeNetSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExclusionGroup
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LDAPSearchRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NamedPipeRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkCommunicationRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectMaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessAccessRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessRules
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessWithEnable
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct QueryData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryChangeRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RuleSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanExclusionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanExclusionsAndTrustedZoneSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThreatsSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TlsCertificateSubject
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrustedApplicationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WmiQueryRule
    {
    }
}
