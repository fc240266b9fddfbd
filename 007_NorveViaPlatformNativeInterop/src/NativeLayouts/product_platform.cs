// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product_platform
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AggregatedSettings
    {
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct LegacyTaskManagerSettings
        {
        }
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct ServiceSettings
        {
        }
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct TaskManagerSettingsRequest
        {
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgreementFilter
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgreementIdAcceptance
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgreementInfo
    {
        internal licensing.agreements.Agreement m_Agreement;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AppTrafficData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BalloonData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BalloonUIState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IActionRequestResolver
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IActionRequestResolverQueue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IActionRequestResolverQueueCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAggregatedSettingsModifier
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IMultiProductNotificationLockGuard
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct INotificationSettingsFacade
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IProductExitLockGuard
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISideBySideProtectionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Locale
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationUIState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OpenUrlRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductFeatureInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductFeatureStateAndReason
    {
        internal uint State;
        internal long BlockReasons;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProxyCredentials
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProxyCredentialsRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProxyCredentialsResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProxyEndpoint
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowScanWindowRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowTaskReportsRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowTaskSettingsRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowVirtualKeyboardRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TraceSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrafficAmount
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrafficByPeriod
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrafficStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UINotificationData
    {
    }
}
