// Layout structs of the interop's own native side that 054 Eka/Ucp/StructParams.cs casts to and the
// other file of this namespace lacks. The wrappers read them by offset (NextRetryParams: a 32-bit
// timeout at 0, a time at 8; AccountCreationParameters: four texts, flags at 128, locale at 132;
// Captcha: a byte list at 0, a 32-bit field at 16), so they name no fields. The authorization-session
// records (AuthorizationSessionState and the records it holds, the session's responses and error params) are read by offset too.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.ucp
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NextRetryParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountCreationParameters
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Captcha
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthorizationSessionState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GenericErrorParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StartSessionResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthFactorDescription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistrationPreAuthMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OtpParameters
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TOtpParameters
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CaptchaServiceWithSettings2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountStateResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SecretCodeNotSentResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthenticationToken
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthFactorsSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CredentialsErrorParams2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CaptchaErrorParams2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthorizationSessionParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChangeAuthFactorResponse
    {
        public AuthorizationSessionState SessionState;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckAuthFactorResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SecretCodeResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectedAccountResponse
    {
    }
}
