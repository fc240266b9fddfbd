/*
 * Shorthand availability checks on IProductFeature: available and not blocked, available and not
 * blocked by marketplace or tier, and whether any of several features is available and not
 * blocked.
 */
using System.Linq;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.Services
{
    public static class ProductFeaturesProviderExtensions
    {
        public static bool IsAvailableAndNotBlocked(this IProductFeature productFeature)
        {
            return productFeature.IsAvailable && !productFeature.IsBlocked;
        }
        
        public static bool IsAvailableAndNotBlockedByMarketplaceAndTier(this IProductFeature productFeature)
        {
            return productFeature.IsAvailable && !productFeature.IsBlockedByMarketplace && !productFeature.IsBlockedByTier;
        }

        public static bool IsAnyFeatureAvailableAndNotBlocked(params IProductFeature[] features)
        {
            // An empty argument list yields false.
            return features.Any(IsAvailableAndNotBlocked);
        }
    }
}
