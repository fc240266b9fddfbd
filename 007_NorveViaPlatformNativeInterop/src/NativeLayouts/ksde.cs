// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksde
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AdaptiveAction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AdaptiveScenarioEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AdaptiveScenarioProhibitedLocationEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AdaptiveScenarioRedirectionEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CannotEstablishVpnConnectionEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CannotStartKsdeEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConnectionInfo
    {
        internal long m_Features;
        internal byte m_StateWasConnected;
        internal byte m_ConnectionCreated;
        internal byte m_SplitTunnelingMode;
        internal byte m_TrafficLeakPreventionMode;
        internal byte m_IsOptimalProxyLocation;
        internal byte m_IsOptimalLocation;
        internal byte m_IsKlInfraLocation; // inferred: the next free byte before m_DnsServer's alignment
        internal long m_DnsServer;
        internal long m_Profile;
        internal long m_ProxyLocation;
        internal long m_Location;
        internal uint m_ActionReason;
        internal uint m_VpnProtocol;
        internal uint m_Reason;
        internal uint m_State;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConnectionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DailyLimitResetEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DisconnectionSettings
    {
    }
    // The request records below give no offsets: they are inferred from the callers, fields in the order
    // the wrappers read them (a leading field that the wrapper reads at offset 0 stays there, numbers and
    // enums 4 bytes, counters and times 8, flags 1, a native text 16), each aligned to its size.
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe partial struct FreeTrafficLimitReachedRequest
    {
        [FieldOffset(0)] internal long TrafficLimitBytes;
        [FieldOffset(8)] internal global::datetime_t TrafficLimitRemainTime;
        [FieldOffset(16)] internal sbyte IsUcpConnected;
        [FieldOffset(17)] internal sbyte IsBuyRenewLicenseAllowed;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKisFacadeAdapter
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKisLicenseEventsSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKsdeFacadeAdapter
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKsdeLicenseEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKsdeLicenseEventsSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKsdeVpnConnectionEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKsdeVpnConnectionEventsSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IVpnStatement
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InternetTrafficSuspendedEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LocationInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationSettingsResetEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductRunParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PromotionIpProtectionRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PromotionOtherDevicesInstallationRequest
    {
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe partial struct ProposalFreeVpnConnectionRequest
    {
        [FieldOffset(0)] internal uint Action;
        [FieldOffset(8)] internal long TrafficLimitBytes;
    }
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public unsafe partial struct ProposalInsecureWifiVpnConnectionRequest
    {
        [FieldOffset(0)] internal global::ksde.ProposalInsecureWifiVpnConnectionRequest.Network_t Network;
        [FieldOffset(16)] internal uint Action;
        [FieldOffset(20)] internal uint SecurityWeakness;
        [FieldOffset(24)] internal sbyte RememberAction;
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct Network_t
        {
            internal int m_size;
            internal char* m_buf;
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProposalPaidVpnConnectionRequest
    {
    }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe partial struct RenewalExpirationLicenseRequest
    {
        [FieldOffset(0)] internal byte Days;
        [FieldOffset(1)] internal sbyte IsTrialOptOut;
        [FieldOffset(2)] internal sbyte IsCommercialLicense;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsLocation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SiteSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnlinkFromBrinenoAccountEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnsecureWifiDetectedButDailyLimitReachedEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnsecureWifiRecommendEnableVpnEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnsecureWifiRecommendUseVpnEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserSurveyData
    {
        internal global::product_platform.ipm.MessageBoxSettings Data;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnConnectionClosedEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnConnectionDnsErrorEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnConnectionEstablishedEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnConnectionUnavailableEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnEstablishedOnInsecureWiFiEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnEstablishedOnUserDefinedWiFiEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProtectionDisabledEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProviderForcedSwitchInfo
    {
        internal global::vpn_client.licenseV2.LicenseInfo NewProviderLicense;
        internal global::vpn_client.licenseV2.LicenseInfo OldProviderLicense;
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
    public unsafe partial struct VpnProviderSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnReconnectingStartedEventData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WiFiNetworkGeneralSettings
    {
    }
}
