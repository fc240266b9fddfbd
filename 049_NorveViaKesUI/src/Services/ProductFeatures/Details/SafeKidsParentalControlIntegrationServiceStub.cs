/*
 * Satisfies the parental-control integration interface with constant answers, so callers can
 * query, subscribe to and await its members without treating it as a special case.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;

namespace NorveVia.Kes.UI.Services.ProductFeatures.Details
{
    /// <summary>
    /// Stands in for parental-control integration: every flag reports the feature as absent, the
    /// mode stays Undetermined, and no call has any effect.
    /// </summary>
    internal class SafeKidsParentalControlIntegrationServiceStub : ISafeKidsParentalControlIntegrationService
    {
        public bool IsSeparateLicenseRequired          => false;
        public bool IsLocalizationFullySupported       => false;
        public ParentalControlMode ChosenMode          => ParentalControlMode.Undetermined;
        public bool IsSafeKidsAvailable                => false;
        public bool IsParentalControlAvailable         => false;
        public bool IsParentalControlVisible           => false;

        /// <summary>
        /// Returns null instead of a feature, so callers must handle a null result.
        /// </summary>
        public IProductFeature GetCurrentFeature(IProductFeaturesProvider featuresProvider) => null;

        /// <summary>
        /// The empty initial handler keeps the delegate non-null, so it can be raised without a
        /// null check; no member here raises it.
        /// </summary>
        public event EventHandler IntegrationStateChanged = (sender, args) => { };
        /// <summary>
        /// The mode is ignored, so ChosenMode keeps reporting Undetermined, and the completed task
        /// lets awaiting callers continue at once.
        /// </summary>
        public Task SetPreferredProduct(ParentalControlMode mode) => Task.CompletedTask;
    }
}
