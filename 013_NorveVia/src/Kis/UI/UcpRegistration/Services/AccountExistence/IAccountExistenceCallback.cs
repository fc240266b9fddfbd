using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;

/// <summary>
/// Receives the outcome of an account existence check: exactly one of a status, a captcha demand or
/// an error.
/// </summary>
public interface IAccountExistenceCallback
{
    void OnSuccess(AccountExistenceStatus result);

    /// <summary>
    /// Carries captcha parameters so the UI can show a captcha and retry.
    /// </summary>
    void OnCaptchaError(UcpResultCode errorCode, UcpCaptchaParameters ucpCaptchaParameters);

    void OnError(UcpResultCode errorCode);

    /// <summary>
    /// The form the chat's account checker calls: the error code alone, the captcha parameters only traced.
    /// </summary>
    void OnCaptchaError(UcpResultCode errorCode);
}
