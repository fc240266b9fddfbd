/*
 * Registration outcomes on top of the base callback. It signals account creation and registration
 * completion separately, each with the registration data, and reports credential errors and
 * captcha demands with a result code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface IUcpRegistrationSessionCallback : IUcpSessionBaseCallback
{
    void OnAccountCreated(UcpAccountRegistrationData registrationData);
    void OnRegistrationCompleted(UcpAccountRegistrationData registrationData);
    void OnCredentialsError(UcpResultCode resultCode);
    void OnRegistrationCaptchaRequired(UcpCaptchaParameters ucpCaptchaParameters, UcpResultCode resultCode);
}
