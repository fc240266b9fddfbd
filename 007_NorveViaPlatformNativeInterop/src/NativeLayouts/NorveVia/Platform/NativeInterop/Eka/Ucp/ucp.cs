// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.ucp
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountCheckResult
    {
        internal int AccountExistenceStatus;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthFactorChangedResult
    {
        internal long NextRetryParams;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthFactorParams
    {
        internal long AvailableAuthFactors;
        internal long ActiveAuthFactor;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CaptchaAnswer
    {
        internal long Answer;
        internal long CaptchaType;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExternalIdentityProvider
    {
        internal global::eka.types.uri_t OidcAuthorizeUrl;
        internal global::eka.types.string16_t Id;
        internal global::NorveVia.Platform.NativeInterop.Eka.Ucp.ExternalIdentityProviderStatus Status;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExternalIdentityProvider2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetUisDiscoveryExternalIdentityProvidersParams
    {
        internal long Ip;
        internal long Country;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SecretCodeErrorParams
    {
        internal long NextRetryParams;
        internal long SecretCodeParams;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SecretCodeParams
    {
        internal long NextRetryParams;
        internal long ServerTime;
        internal int RemainedIncorrectInputCount;
        internal long MaskedPhoneNumber;
        internal int SecretCodeLength;
        internal global::eka.types.datetime_t SecretCodeRenewTime;
        internal global::eka.types.datetime_t SecretCodeExpirationTime;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SessionParams
    {
        internal long Captcha;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ucp
    {
    }
}
