// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace garratra
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BlockedLicenseRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConnectionInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConnectionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceDetachedFromLicenseRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceLimitReachedRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKisLicenseEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ILicenseRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IVpnProviderModeRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IVpnProviderRegionalSettingsRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InsecureNetworksRules
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RenewalExpiredGraceLicenseRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RenewalExpiredLicenseRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsLocation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SubscriptionPausedRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProviderForcedSwitchInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProviderForcedSwitchRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProviderFreeModeRevocationInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProviderMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProviderRegionalSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WiFiNetworkGeneralSettings
    {
    }
}
