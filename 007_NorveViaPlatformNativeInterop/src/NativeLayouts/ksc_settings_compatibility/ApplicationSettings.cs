// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.ApplicationSettings
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Additional
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AllowedAreas
    {
        internal bool m_SaveSettings;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AvBasesValidity
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BackgroundScan
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BackupStorage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BackupStoragePeriodLimit
    {
        internal long Enabled;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BackupStorageSizeLimit
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Compatibility
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ComponentsNotifications
    {
        internal long m_SystemAudit;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomLink
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomProtectionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DebugInformation
    {
        internal long EnableDumpWriting;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EmailNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EventNotifications
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HsdpStatusSettings
    {
        internal long StatusForPolicyCompatibilityIssues;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MailSchedule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MasterPasswordData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Notifications
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OperatingMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordProtection
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Performance
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Principal
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PrincipalAllowedAreas
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PromoSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProtectionAreas
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProxyServer
    {
        internal long UseProxy;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct QuarantineStorage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovableDriveSizeLimit
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovableDrivesScan
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Reports
    {
        internal long LimitMaxStorePeriod;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportsFileSizeLimit
    {
        internal long Enabled;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportsStorePeriodLimit
    {
        internal long Enabled;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelfDefense
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SeverityNotifications
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Support
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SyslogReports
    {
        internal long Enabled;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserInteraction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Warnings
    {
    }
}
