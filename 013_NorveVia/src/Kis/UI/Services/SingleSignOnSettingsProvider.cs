/*
 * Builds the single sign-on settings for an identity provider. Each call combines the UCP facade
 * settings read at that moment with values captured once at construction: the OpenID sign-on flag
 * and the SSO listener ports. The sign-in URL comes from the UCP settings for the UIS provider.
 * For any other provider it is looked up by the provider's name through the options-availability
 * provider.
 */
namespace NorveVia.Kis.UI.Services
{
    using System.Collections.Generic;
    using Platform.BL.Contracts.SingleSignOn;
    using Platform.NativeInterop;
    using Platform.NativeInterop.Eka;
    using Platform.NativeInterop.Eka.Bl;
    using Platform.UI.Shell.Services;
    using NorveVia.UI.Core.Services.SingleSignOn;
    using NorveVia.UI.Framework.Guards;
    using IdentityProviderId = NorveVia.Platform.BL.Contracts.SingleSignOn.IdentityProviderId;

    public class SingleSignOnSettingsProvider : ISingleSignOnSettingsProvider
    {
        private readonly IEnumerable<int> _listenerPorts;
        private readonly IUcpSettingsFacade _ucpSettingsFacade;
        private readonly ISsoOptionsAvailabilityProvider _ssoOptionsAvailabilityProvider;
        private readonly bool _isOpenIdSingleSignOnEnabled;

        public SingleSignOnSettingsProvider(
            IUcpSettingsFacade ucpSettingsFacade,
            ISsoOptionsProvider ssoOptionsProvider,
            ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider,
            ProductEnvironment productEnvironment)
        {
            Guard.ArgumentIsNotNull(ucpSettingsFacade, nameof(ucpSettingsFacade));
            Guard.ArgumentIsNotNull(ssoOptionsProvider, nameof(ssoOptionsProvider));
            Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
            _ucpSettingsFacade = ucpSettingsFacade;
            _ssoOptionsAvailabilityProvider = ssoOptionsAvailabilityProvider;
            // The OpenID flag and the listener ports are captured once here, so later changes to
            // their sources do not appear in settings built afterwards.
            _isOpenIdSingleSignOnEnabled = ssoOptionsProvider.IsOpenIdSingleSignOnEnabled();
            _listenerPorts = productEnvironment.SsoListenerPorts;
        }

        public SingleSignOnSettings GetSettings(IdentityProviderId providerId)
        {
            var ucpSettings = new UcpFacadeSettings();
            // The facade is queried on every GetSettings call, and the result is asserted to be
            // sOk before its fields are used.
            Guard.Assert(_ucpSettingsFacade.GetActualSettings(ref ucpSettings) == ResultCode.sOk,
                "Failed to obtain UCP settings");

            return new SingleSignOnSettings
            {
                UisRealm = ucpSettings.FacadeSettings.UisRealm,
                PproviderId = providerId,
                SsoUisUrl = providerId == IdentityProviderId.UIS ? ucpSettings.SsoUisUrl : GetSSoAutorizeUrl(providerId),
                ClientId = ucpSettings.ClientId,
                State = ucpSettings.State,
                ListenerPorts = _listenerPorts,
                IsKsde = false,
                IsReleaseMode = NativeConstants.IsReleaseMode,
                IsOpenIdSingleSignOnEnabled = _isOpenIdSingleSignOnEnabled
            };
        }

        private string GetSSoAutorizeUrl(IdentityProviderId providerId)
        {
            // The enum value's name, from ToString, is the lookup key the availability provider
            // receives.
            return _ssoOptionsAvailabilityProvider.GetProviderUrl(providerId.ToString());
        }
    }
}
