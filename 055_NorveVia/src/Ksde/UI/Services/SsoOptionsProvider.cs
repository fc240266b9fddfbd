/*
 * Takes the availability checks from CoreSsoOptionsProvider but answers whether OpenID single
 * sign-on is enabled from a feature flag.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Shared.SingleSignOn;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class SsoOptionsProvider : CoreSsoOptionsProvider
    {
        private readonly FeatureFlagsProvider _featureFlagsProvider;

        public SsoOptionsProvider(ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider, FeatureFlagsProvider featureFlagsProvider) : base(ssoOptionsAvailabilityProvider)
        {
            _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider, nameof(featureFlagsProvider));
        }

        /// <summary>
        /// The flag is read on each call, not cached.
        /// </summary>
        public override bool IsOpenIdSingleSignOnEnabled() => _featureFlagsProvider.IsOpenIdSingleSignOnEnabled;
    }
}
