using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration
{
    /// <summary>
    /// Chooses and tracks which parental-control product is in use.
    /// </summary>
    public interface ISafeKidsParentalControlIntegrationService
    {
        event EventHandler IntegrationStateChanged;
        /// <summary>
        /// A separate license is required to work with KSK. If the current license
        /// does not require the enablement of the SKD license separately, this
        /// method will return false.  
        /// </summary>
        bool IsSeparateLicenseRequired { get; }

        /// <summary>
        /// In KIS and KTS localization of both PC and mobile components is supported, so the
        /// opportunity to switch to KSK should be available. In PURE and AV such a possibility
        /// is not provided. 
        /// </summary>
        bool IsLocalizationFullySupported { get; }

        /// <summary>
        /// At the moment parental control settings are stored inside BRINENO agent or component.
        /// We extract them to our "middleware" service and implemented this integration. 
        /// </summary>
        ParentalControlMode ChosenMode { get; }

        /// <summary>
        /// Availability of each parental-control variant, which can vary independently.
        /// </summary>
        bool IsSafeKidsAvailable { get; }
        bool IsParentalControlAvailable { get; }
        bool IsParentalControlVisible { get; }

        /// <summary>
        /// Returns the parental control feature that is used by a subscription 
        /// </summary>
        IProductFeature GetCurrentFeature(IProductFeaturesProvider featuresProvider);

        /// <summary>
        /// Switches the preferred mode asynchronously. Listen for IntegrationStateChanged to learn
        /// when it has taken effect.
        /// </summary>
        Task SetPreferredProduct(ParentalControlMode mode);
    }
}
