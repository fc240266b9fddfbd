/*
 * Session-level counterpart of IUcpAccountExistenceCallback. Its success and error reports also
 * carry the email that was checked, and a captcha demand passes its parameters before the result
 * code, reversing the order used elsewhere.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;

public interface IUcpAccountExistenceCheckerSessionCallback
{
    void OnSuccess(AccountExistenceStatus result, string email);

    void OnCheckAccountError(UcpResultCode errorCode, string email);

    void OnCheckAccountCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode);
}
