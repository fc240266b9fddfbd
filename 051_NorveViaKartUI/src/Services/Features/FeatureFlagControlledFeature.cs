using System;
using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Services.Features
{
    /// <summary>
    /// A Kart feature that its feature flag can turn off: it answers as the feature it wraps, except
    /// that a flag answering false blocks it. An unknown flag (null) leaves the wrapped answers.
    /// </summary>
    public sealed class FeatureFlagControlledFeature : IProductFeature
    {
        private readonly IProductFeature _feature;
        private readonly IFeatureFlagProvider _featureFlagProvider;

        public FeatureFlagControlledFeature(FeatureId featureId, IProductFeature feature, IFeatureFlagProvider featureFlagProvider)
        {
            Id = featureId;
            _feature = feature.EnsureArgumentIsNotNull(nameof(feature));
            _featureFlagProvider = featureFlagProvider.EnsureArgumentIsNotNull(nameof(featureFlagProvider));
        }

        public FeatureId Id { get; }

        public bool IsAvailable => !IsTurnedOffByFlag && _feature.IsAvailable;

        public bool IsBlockedByFeatureFlag => IsTurnedOffByFlag || _feature.IsBlockedByFeatureFlag;

        public bool IsSettingsAvailable => _feature.IsSettingsAvailable;
        public bool IsVisible => _feature.IsVisible;
        public bool IsPasswordProtected => _feature.IsPasswordProtected;
        public bool IsBlocked => _feature.IsBlocked;
        public bool IsBlockedByTier => _feature.IsBlockedByTier;
        public bool NotInstalled => _feature.NotInstalled;
        public bool HasPartialFunctionality => _feature.HasPartialFunctionality;
        public bool ShouldShowPromoInPartialFunctionality => _feature.ShouldShowPromoInPartialFunctionality;
        public bool IsBlockedByNoFunctionalityMode => _feature.IsBlockedByNoFunctionalityMode;
        public bool IsBlockedByDowngradeMode => _feature.IsBlockedByDowngradeMode;
        public bool IsBlockedBySecurityCenter => _feature.IsBlockedBySecurityCenter;
        public bool IsBlockedByUpdaterLevel => _feature.IsBlockedByUpdaterLevel;
        public bool IsBlockedByLimitedFunctionalityMode => _feature.IsBlockedByLimitedFunctionalityMode;
        public bool IsBlockedByMissingBrinenoAccount => _feature.IsBlockedByMissingBrinenoAccount;
        public bool IsBlockedByUnacceptedBrinenoFeaturesAgreement => _feature.IsBlockedByUnacceptedBrinenoFeaturesAgreement;
        public bool IsBlockedByRegisteringBrinenoAccount => _feature.IsBlockedByRegisteringBrinenoAccount;
        public bool IsBlockedByLicenseProvider => _feature.IsBlockedByLicenseProvider;
        public bool IsBlockedByCountryRestrictions => _feature.IsBlockedByCountryRestrictions;
        public bool IsBlockedByMarketplace => _feature.IsBlockedByMarketplace;
        public bool IsBlockedByLicense(bool checkWsc = true) => _feature.IsBlockedByLicense(checkWsc);
        public TiersAvailability AvailableTiers => _feature.AvailableTiers;
        public DisabledFeatureReason DisableReason => _feature.DisableReason;

        public event EventHandler StateChanged
        {
            add => _feature.StateChanged += value;
            remove => _feature.StateChanged -= value;
        }

        /// <summary>
        /// Asks the flag on every call, as the flag provider does.
        /// </summary>
        private bool IsTurnedOffByFlag => _featureFlagProvider.IsAvailable(Id) == false;
    }
}
