/*
 * Builds single sign-on settings for a requested identity provider from the current UCP facade
 * settings. The OpenID flag is read once at construction and reused for every request. The
 * listener ports are one fixed list shared by all results. For IdentityProviderId.UIS the URL
 * comes from the UCP settings. Any other provider's URL is looked up by name through the
 * availability provider.
 */
using System.Collections.Generic;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Log;
using IdentityProviderId = NorveVia.Platform.BL.Contracts.SingleSignOn.IdentityProviderId;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class SingleSignOnSettingsProvider : ISingleSignOnSettingsProvider
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.AccountSettings);
        /// <summary>
        /// The same array instance is handed out as ListenerPorts in every settings object this
        /// class builds.
        /// </summary>
        private static readonly IEnumerable<int> DefaultListenerPorts = new int[]
        {
              49253, 49493, 51571, 56708, 57090, 58428, 59775, 60647, 61066, 63954
        };

        private readonly IUcpSettingsFacade _ucpSettingsFacade;
        private readonly bool _isOpenIdSingleSignOnEnabled;
        private readonly ISsoOptionsAvailabilityProvider _ssoOptionsAvailabilityProvider;

        public SingleSignOnSettingsProvider(IUcpSettingsFacade ucpSettingsFacade, ISsoOptionsProvider ssoOptionsProvider, ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider)
        {
            Guard.ArgumentIsNotNull(ucpSettingsFacade, nameof(ucpSettingsFacade));
            Guard.ArgumentIsNotNull(ssoOptionsProvider, nameof(ssoOptionsProvider));
            _ucpSettingsFacade = ucpSettingsFacade;
            // This provider is used only for providers other than IdentityProviderId.UIS.
            _ssoOptionsAvailabilityProvider = ssoOptionsAvailabilityProvider;

            // The flag is evaluated once here, so a later change of the option is not seen by
            // GetSettings.
            _isOpenIdSingleSignOnEnabled = ssoOptionsProvider.IsOpenIdSingleSignOnEnabled();
        }

        public SingleSignOnSettings GetSettings(IdentityProviderId providerId)
        {     
            var ucpSettings = new UcpFacadeSettings();
            // GetActualSettings fills ucpSettings in place through ref, and its result code is
            // checked by Guard.Assert before the fields are copied.
            Guard.Assert(_ucpSettingsFacade.GetActualSettings(ref ucpSettings) == ResultCode.sOk, "Failed to obtain UCP settings");

            return new SingleSignOnSettings
            {
                UisRealm = ucpSettings.FacadeSettings.UisRealm,
                PproviderId = providerId,
                SsoUisUrl = providerId == IdentityProviderId.UIS ? ucpSettings.SsoUisUrl : GetSSoAutorizeUrl(providerId),
                ClientId = ucpSettings.ClientId,
                State = ucpSettings.State,
                ListenerPorts = DefaultListenerPorts,
                IsKsde = true,
                IsReleaseMode = NativeConstants.IsReleaseMode,
                IsOpenIdSingleSignOnEnabled = _isOpenIdSingleSignOnEnabled
            };
        }

        /// <summary>
        /// Looks up the authorize URL by the enum member's name, as produced by ToString.
        /// </summary>
        private string GetSSoAutorizeUrl(IdentityProviderId providerId)
        {
            return _ssoOptionsAvailabilityProvider.GetProviderUrl(providerId.ToString());
        }
    }
}
