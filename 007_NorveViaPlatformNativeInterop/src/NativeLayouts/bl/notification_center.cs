// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.notification_center
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ActivationCodeData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AggregatedProtectionStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomNotificationData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomizedNotificationData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FunctionalityLevel
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Group
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct INotificationsProvider
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct INotificationsProviderEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct INotificationsProviderEventsSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IncompatibleSoftwareData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmLicenseNotificationData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkWeakSettingsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Notification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OpenPortsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProtectionScoreData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedCodeData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedPortalLicenseData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SwitchedKSNSegmentData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThirdPartyUpdatesData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThreatData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThreatGroupData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WeakSettingsGroupData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WeakSettingsIgnoredData
    {
    }
}
