/*
 * Extends the login session callback, fixed to UcpResultCode, and the region definition callback
 * with region and locale selection and single sign-on start.
 */
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Ucp.Services;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
  public interface IUcpLoginSessionCallback : IUcpLoginSessionCallback<UcpResultCode>, IUcpRegionDefinitionCallback
  {
    void OnRegionSelected(string userRegion, string userLocale);

    void OnSingleSignOnStarted(IdentityProviderId id);
  }
}
