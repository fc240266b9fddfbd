/*
 * Extends the registration session callback, fixed to UcpResultCode, and the region definition
 * callback with single sign-on events and region selection.
 */
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Ucp.Services;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
  public interface IUcpRegistrationSessionCallback : IUcpRegistrationSessionCallback<UcpResultCode>, IUcpRegionDefinitionCallback
  {
    void OnSingleSignOnStarted(IdentityProviderId id);

    void OnSingleSignOnBrinenoAgreementAccepted();

    /// <summary>
    /// The login callback gets two strings, but this one gets the whole registration data.
    /// </summary>
    void OnRegionSelected(UcpAccountRegistrationData data);
  }
}
