/*
 * Receives the result of one account-existence check: a status, captcha parameters when a captcha
 * is needed, or an error code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;

public interface IUcpAccountExistenceCallback
{
    void OnSuccess(AccountExistenceStatus result);
    void OnCaptchaError(UcpResultCode errorCode, UcpCaptchaParameters ucpCaptchaParameters);
    void OnError(UcpResultCode errorCode);
}
