using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    /// <summary>
    /// Registration callback with single sign-on steps. The Brineno agreement must be accepted before
    /// sign-on can go on.
    /// </summary>
    public interface IUcpRegistrationSessionCallbackExtended: IUcpRegistrationSessionCallback, IUcpRegionDefinitionCallback
    {
        void OnSingleSignOnStarted(IdentityProviderId id);
        void OnSingleSignOnBrinenoAgreementAccepted();
        /// <summary>
        /// Unlike the login variant, this receives the full registration data, not just a region
        /// and a locale.
        /// </summary>
        void OnRegionSelected(UcpAccountRegistrationData data);
    }
}
