/*
 * Commands a login view sends: credentials, agreements, single sign-on, secret codes, region
 * choice, account creation, cancel and retry; its base interfaces add captcha renewal, token
 * sending and navigation toggling.
 */
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor
{
    public interface ILoginCommandController: ICaptchaController, INavigationController
    {
        void Login(UcpLoginData data);
        void LoginAgreement(UcpLoginData data);
        void PerformSingleSignOn(IdentityProviderId id);
        void ShowRegionSelection();
        void CreateAccount();
        void RenewSecretCode();
        void SendSecretCode(UcpLoginData data);
        void Cancel();
        void Retry();
    }
}
