using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Core.Services.SingleSignOn;

namespace NorveVia.Kis.UI.Ucp.Chat.Services {
    /// <summary>
    /// Starts the authorization that the check-account messages ask for: by email, or by single sign-on
    /// with an identity provider.
    /// </summary>
    public interface IStartAuthorizationHandler {
        void StartAuthorization( EmailViewModel email );
        void StartAuthorizationWithSSO( IdentityProviderId identityProviderId );
    }
}
