/*
 * Adds region selection and single sign-on start to the login callback, so implementers also
 * handle every login, secret code and region list error call.
 */
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    public interface IUcpLoginSessionCallbackExtended: NorveVia.UI.Core.Shared.Ucp.Services.IUcpLoginSessionCallback, IUcpRegionDefinitionCallback
    {
        void OnRegionSelected(string userRegion, string userLocale);
        void OnSingleSignOnStarted(IdentityProviderId id);
    }
}
