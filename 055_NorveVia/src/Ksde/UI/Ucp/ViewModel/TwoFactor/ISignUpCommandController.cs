/*
 * Commands a sign-up view sends: register, register again after a captcha, single sign-on, cancel
 * and retry, plus captcha and navigation calls from its bases.
 */
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor
{
    public interface ISignUpCommandController : ICaptchaController, INavigationController
    {
        void Register(UcpAccountRegistrationData data);
        void RegisterAfterCaptcha(UcpAccountRegistrationData data);
        void PerformSingleSignOn(IdentityProviderId id);
        void Cancel();
        void Retry();
    }
}
