using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    /// <summary>
    /// Numbering is contiguous from 0 to 23; new values must be appended, not inserted.
    /// </summary>
    public enum ConnectionStateReason : uint
    {
        ClientRequest = 0,
        TrafficLimit = 1,
        NetworkError = 2,
        EndOfLife = 3,
        LicenseChanged = 4,
        ServiceError = 5,
        RegionIsNotSupported = 6,
        ProxyError = 7,
        SystemError = 8,
        UserSwitch = 9,
        FireWallError = 10,
        VpnAuthorizationError = 11,
        VirtualNetworkError = 12,
        ProxyAuthError = 13,
        UnsupportedNetworkError = 14,
        UserDnsError = 15,
        FeatureNotFound = 16,
        UnsupportedSettingsError = 17,
        NeedRecreateConnectionError = 18,
        AgreementsIsNotAcceptedError = 19,
        NetworkStateChangedError = 20,
        // The final reasons the Ksde reconnecting balloon reads (next free values; no file gives them).
        VPNInternalAuthError = 21,
        VkcRevoked = 22,
        WrongGatewayPublicKey = 23,
        // The LAN protection failed (055's cannot-establish balloon and notification filter; next free value).
        LanProtectionFail = 24,
        // The region is not available (055's cannot-establish toast offers a licence for it; next free value).
        RegionNotAvailable = 25,
        // Reasons 055's notification filter and dashboard name under another generation's spelling (next free
        // values; no file gives them). Its UserRequest and User are ClientRequest.
        Connected = 26,
        Disconnected = 27,
        Revoked = 28,
        ConnectionFailed = 29,
        ConnectionTimeout = 30,
        InappCloudServer = 31,
        DailyLimit = 32,
        LicenseExpired = 33,
        NationalLawsProhibition = 34,
        InternalError = 35,
        ServerLimit = 36,
        DestinationRegionNotFound = 37,
    }
}
