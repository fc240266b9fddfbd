// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ucp
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountCheckResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountCreationParameters
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountStateResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthFactorChangedResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthFactorDescription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthFactorParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthFactorsSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthenticationToken
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthorizationSessionParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthorizationSessionState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Captcha
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CaptchaAnswer
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CaptchaErrorParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CaptchaErrorParams2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CaptchaServiceWithSettings2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChangeAuthFactorResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckAuthFactorResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Credentials
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CredentialsErrorParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CredentialsErrorParams2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExternalIdentityProvider2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GenericErrorParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetUisDiscoveryExternalIdentityProvidersParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAccountCheckCompletionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAccountExistenceChecker
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAuthenticationCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICaptchaRenewalCallback2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IChangeAuthFactorCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICreateSignInSessionCompletionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICreateSignUpSessionCompletionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IGetUisDiscoveryExternalIdentityProvidersCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IGetUisDiscoveryExternalIdentityProvidersCallback2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IProfileCompletionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISecretCodeRenewalCallback2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISendSecretCodeCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISignInSession
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISignUpSession
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITwoFactorAccountCreationCompletionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITwoFactorAccountLoginCompletionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NextRetryParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OtpParameters
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistrationPreAuthMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SecretCodeErrorParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SecretCodeNotSentResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SecretCodeParams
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
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SessionParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StartSessionResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TOtpParameters
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserAuthentication
    {
    }
}
