using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using Flags = NorveVia.Platform.NativeInterop.FeatureFlags;

namespace NorveVia.Platform.UI.Shell.FeatureFlags
{
    /// <summary>
    /// The product's feature flags as properties (registered once per container scope for both
    /// IPlatformFeatureFlagsProvider and ICoreFeatureFlagsProvider). Every read asks the product
    /// again; FeatureFlagsChanged tells when the product's flags changed.
    /// </summary>
    public sealed class FeatureFlagsProvider : IPlatformFeatureFlagsProvider, ICoreFeatureFlagsProvider
    {
        public FeatureFlagsProvider(IFeatureFlags featureFlags, FeatureFlagsEventsSubscription featureFlagsEvents)
        {
            _featureFlags = Guard.EnsureArgumentIsNotNull(featureFlags);
            Guard.EnsureArgumentIsNotNull(featureFlagsEvents).OnFeatureFlagsChangedEvent += () => FeatureFlagsChanged?.Invoke();
        }

        public event Action FeatureFlagsChanged;

        public bool IsSingleSignOnEnabled => IsEnabled(Flags.HybridLicenseSingleSignOnFeature);
        public bool IsYandexSingleSignOnEnabled => IsEnabled(Flags.HybridLicenseYandexSingleSignOn);
        public bool IsVkSingleSignOnEnabled => IsEnabled(Flags.HybridLicenseVkSingleSignOn);
        public bool IsOpenIdSingleSignOnEnabled => IsEnabled(Flags.UseOpenIdSingleSignOn);
        public bool UseUcpAuth4Protocol => IsEnabled(Flags.UcpAuth4ProtocolSupport);
        public bool IsAiUsageDisplayEnabled => IsEnabled(Flags.HasAiUsageTags);
        public bool IsTotalScanEnabled => IsEnabled(Flags.HasTotalScanSupport);
        public bool HasAntiTheftSupport => IsEnabled(Flags.HasAntiTheftSupport);
        public bool KdoUpdateSupport => IsEnabled(Flags.KdoUpdateSupport);
        public bool HasHiddenFeatureIntroduction => IsEnabled(Flags.HasHiddenFeatureIntroduction);
        public bool HasPremiumContactsInSupport => IsEnabled(Flags.HasPremiumContactsInSupport);
        public bool HasShareLicenseByToken => IsEnabled(Flags.HasShareLicenseByToken);
        public bool UseHelpArticleToTurnOnLocationServices => IsEnabled(Flags.UseHelpArticleForLocationServices);
        public bool ReservedPortalLicenseSupportEnabled => IsEnabled(Flags.ReservedPortalLicenseSupport);
        public bool IsAdministratorProtectionSettingsAvailable => IsEnabled(Flags.AdministratorProtectionSupport);
        public bool ShowSellScreenVarB => IsEnabled(Flags.ShowSellScreenVarB);
        public bool ShowSellScreenVarC => IsEnabled(Flags.ShowSellScreenVarC);

        private bool IsEnabled(string featureId) => _featureFlags.IsFeatureEnabled(featureId);

        private readonly IFeatureFlags _featureFlags;
    }
}
