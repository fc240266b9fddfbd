/*
 * Login callback on top of the session base calls: completion, wrong credentials, a captcha
 * demand, and the secret code cycle of request, renewal and errors. Secret code request and
 * renewal each come in pairs, one with SecretCodeParams and a 2 form with AuthFactorParams. Wrong
 * code and code error calls take the same login data, code parameters and result code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    /// <summary>
    /// Interface representing UCP login operations completion handler
    /// </summary>
    public interface IUcpLoginSessionCallback: IUcpSignSessionBaseCallback
    {
        void OnLoginCompleted();

        void OnWrongCredentials(UcpResultCode resultCode);

        void OnSecretCodeRequired(UcpLoginData loginData, SecretCodeParams secretCode);
        void OnSecretCodeRequired2(UcpLoginData loginData, AuthFactorParams authFactor);

        void OnSecretCodeRenewed(SecretCodeParams secretCode);
        void OnSecretCodeRenewed2(AuthFactorParams authFactor);

        void OnWrongSecretCode(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode);

        void OnSecretCodeError(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode);
        void OnChangeAuthFactorError(UcpResultCode resultCode);
        void OnSecretCodeRenewalError(UcpResultCode resultCode);

        void OnLoginCaptchaRequired(UcpCaptchaParameters ucpCaptchaParameters, UcpResultCode resultCode);
    }
}
