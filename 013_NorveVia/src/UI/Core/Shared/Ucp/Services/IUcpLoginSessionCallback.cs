/*
 * Login outcomes of a UCP session on top of the base callback: completion, wrong credentials,
 * secret-code demands in two forms, secret-code failures, auth-factor change errors and captcha
 * demands. The secret-code reports carry the UcpLoginData, so a caller can resubmit without
 * keeping it separately.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface IUcpLoginSessionCallback : IUcpSessionBaseCallback
{
    void OnLoginCompleted();
    void OnWrongCredentials(UcpResultCode resultCode);
    void OnSecretCodeRequired(UcpLoginData loginData, SecretCodeParams secretCode);
    void OnSecretCodeRequired2(UcpLoginData loginData, AuthFactorParams authFactor);
    /// <summary>
    /// Wrong and failed secret codes are reported separately, and both keep the original parameters
    /// alongside the result code.
    /// </summary>
    void OnWrongSecretCode(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode);
    void OnSecretCodeError(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode);
    void OnChangeAuthFactorError(UcpResultCode resultCode);
    void OnLoginCaptchaRequired(UcpCaptchaParameters ucpCaptchaParameters, UcpResultCode resultCode);
}
