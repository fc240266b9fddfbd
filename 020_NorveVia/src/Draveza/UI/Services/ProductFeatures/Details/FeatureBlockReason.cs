/*
 * Flags naming why a feature is blocked. Each nonzero member is a distinct power of two, so
 * reasons combine with bitwise OR; for example ByTier | ByWsc gives 24, and None (0) means no
 * reason at all.
 */
using System;

namespace NorveVia.Kis.UI.Services.ProductFeatures.Details
{
    /// <summary>
    /// Describes the reasons why a feature is blocked.
    /// </summary>
    [Flags]
    public enum FeatureBlockReason
    {
        None = 0,
        ByDowngradeMode = 1,
        ByLimitedFunctionalityMode = 2,
        ByNoFunctionalityMode = 4,
        ByTier = 8,
        ByWsc = 16,
        ByMissingBrinenoAccount = 32,
        ByUnacceptedBrinenoFeaturesAgreement = 64,
        BySideBySideProtection = 128,
        ByFeatureFlags = 256,
        ByLicenseProvider = 512,
        ByRegisteringBrinenoAccount = 1024,
        ByUpdater = 2048,
        ByUpdaterNoUpdates = 4096,
        ByUpdaterBlackListOnly = 8192,
        ByUpdaterDowngrade = 16384,
        ByCountryRestrictions = 32768,
        ByUnacceptedEula = 65536,
        ByMarketplace = 262144,
        /// <summary>
        /// The highest flag, 524288, so every combination stays within an int.
        /// </summary>
        RequiresAnotherFeature = 524288
    }
}
