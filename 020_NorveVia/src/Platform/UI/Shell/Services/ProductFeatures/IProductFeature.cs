using System;
using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.Kis.UI.Services.ProductFeatures.Details;

namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
    /// <summary>
    /// Feature state descriptor
    /// </summary>
    public interface IProductFeature
    {
        /// <summary>
        /// Identifies the feature whose state this object describes.
        /// </summary>
        FeatureId Id { get; }

        // feature can be safely used
        bool IsAvailable { get; }

        // Indicates that the settings are open and accessible.
        bool IsSettingsAvailable { get; }

        // Feature may be visible in a UI. If false, then it's a special avail/adv feature.
        bool IsVisible { get; }

        // the settings of the feature are protected with a password.
        bool IsPasswordProtected { get;}

        // the feature is blocked because of an incorrect license state (license is invalid or protection level does not meet the requirements for the feature to work);
        bool IsBlocked { get; }

        // Tier id of the feature is higher than current license tier id
        bool IsBlockedByTier { get; }

        // the required component is not installed;
        bool NotInstalled { get; }

        // the feature is running, but has limited functionality.
        bool HasPartialFunctionality { get; }

        // Promo should be shown in partial functionality
        bool ShouldShowPromoInPartialFunctionality { get; }

        // license notification in no functionality mode
        bool IsBlockedByNoFunctionalityMode { get; }

        // license notification in downgrade mode
        bool IsBlockedByDowngradeMode { get; }

        // blocked by out defence trust level
        bool IsBlockedBySecurityCenter { get; }

        // updater level => busyness disable updater
        bool IsBlockedByUpdaterLevel { get; }

        // license notification in limited functionality mode
        bool IsBlockedByLimitedFunctionalityMode { get; }

        // check if BRINENO account was not found
        bool IsBlockedByMissingBrinenoAccount { get; }

        // check if BRINENO account not accepted BRINENO Features Agreement
        bool IsBlockedByUnacceptedBrinenoFeaturesAgreement { get; }

        // check if BRINENO account registration process is ongoing
        bool IsBlockedByRegisteringBrinenoAccount { get; }

        // check if the service/account is in an unclear state which may be or may not be recoverable
        bool IsBlockedByLicenseProvider { get; }

        /// <summary>
        /// check if user's country does not support the feature
        /// </summary>
        bool IsBlockedByCountryRestrictions { get; }

        /// <summary>
        /// check if the feature is disabled by the feature-toggle setting in product's configuration file
        /// </summary>
        bool IsBlockedByFeatureFlag { get; }

        /// <summary>
        /// Blocked because of the marketplace channel the product came from.
        /// </summary>
        bool IsBlockedByMarketplace { get; }

        /// <summary>
        /// Pass false to leave out the security-center check; the default of true includes it.
        /// </summary>
        bool IsBlockedByLicense(bool checkWsc = true);

        /// <summary>
        /// License tiers in which the feature is available. IsBlockedByTier compares these against
        /// the current tier.
        /// </summary>
        TiersAvailability AvailableTiers { get; }

        /// <summary>
        /// Single summary reason, taken together with the individual IsBlockedBy flags.
        /// </summary>
        DisabledFeatureReason DisableReason { get; }

        /// <summary>
        /// Raised whenever any of the availability or blocking flags changes.
        /// </summary>
        event EventHandler StateChanged;
    }
}
