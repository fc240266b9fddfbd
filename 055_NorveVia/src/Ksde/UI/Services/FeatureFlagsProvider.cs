/*
 * Exposes named on/off switches for the UI core. Each property forwards to
 * IFeatureFlags.IsFeatureEnabled with its matching FeatureFlags identifier. Nothing is cached, so
 * every read asks the underlying flags again and reflects their current value.
 */
using NorveVia.UI.Core;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class FeatureFlagsProvider : ICoreFeatureFlagsProvider
    {
        public FeatureFlagsProvider(IFeatureFlags featureFlags)
        {
            // The guard's return value is not used; the field is assigned on the next line only
            // after the check passes.
            featureFlags.ArgumentIsNotNull(nameof(featureFlags));
            _featureFlags = featureFlags;
        }

        public bool IsSingleSignOnEnabled => _featureFlags.IsFeatureEnabled(FeatureFlags.SingleSignOnFeature);
        public bool IsYandexSingleSignOnEnabled => _featureFlags.IsFeatureEnabled(FeatureFlags.YandexSingleSignOn);
        public bool IsVkSingleSignOnEnabled => _featureFlags.IsFeatureEnabled(FeatureFlags.VkSingleSignOn);
        public bool IsVpnProtocolSettingsAllowed => _featureFlags.IsFeatureEnabled(FeatureFlags.IsVpnProtocolSettingsAllowed);

        public bool IsRegionSelectionWithConstraintAllowed =>
            _featureFlags.IsFeatureEnabled(FeatureFlags.IsRegionSelectionWithConstraintAllowed);

        /// <summary>
        /// Like every property here, this is evaluated on each access, so repeated reads inside one
        /// operation may see different values if the flags change in between.
        /// </summary>
        public bool IsWireGuardCompatibilitySplitTunneling =>
            _featureFlags.IsFeatureEnabled(FeatureFlags.IsWireGuardCompatibilitySplitTunneling);
        
        public bool IsDoubleVpnAllowed => _featureFlags.IsFeatureEnabled(FeatureFlags.IsDoubleVpnAllowed);

        public bool IsWhatsNewAllowed => _featureFlags.IsFeatureEnabled(FeatureFlags.IsWhatsNewAllowed);
        public bool IsOpenIdSingleSignOnEnabled => _featureFlags.IsFeatureEnabled(FeatureFlags.UseOpenIdSingleSignOn);
        public bool UseUcpAuth4Protocol => _featureFlags.IsFeatureEnabled(FeatureFlags.UcpAuth4ProtocolSupport);
        public bool HideRoutersInPure => _featureFlags.IsFeatureEnabled(FeatureFlags.HideRoutersInPure);
        
        public bool HideRoutersInSdWan => _featureFlags.IsFeatureEnabled(FeatureFlags.HideRoutersInSdWan);
        
        /// <summary>
        /// The only state this class holds; every property reads through it.
        /// </summary>
        private readonly IFeatureFlags _featureFlags;
    }
}
