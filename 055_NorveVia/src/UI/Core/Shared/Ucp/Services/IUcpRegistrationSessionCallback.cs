/*
 * Registration callback on top of the session base calls: account creation and completed
 * registration both pass the registration data, while credential errors and a captcha demand pass
 * a UcpResultCode.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    /// <summary>
    /// Interface representing UCP registration operations completion handler
    /// </summary>
    public interface IUcpRegistrationSessionCallback: IUcpSignSessionBaseCallback
    {
        void OnAccountCreated(UcpAccountRegistrationData registrationData);

        void OnRegistrationCompleted(UcpAccountRegistrationData registrationData);

        void OnCredentialsError(UcpResultCode resultCode);

        void OnRegistrationCaptchaRequired(UcpCaptchaParameters ucpCaptchaParameters, UcpResultCode resultCode);
    }
}
