/*
 * Makes a dashboard feature's visibility follow a product feature flag. Every read of IsVisible
 * asks IProductFeaturesProvider whether the stored FeatureId is available, so the answer is never
 * cached and tracks changes in the provider. A null features provider is rejected at construction.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Dashboard.Services.VisualFeaturesProviders
{
    public sealed class FeatureBasedKisDashboardVisualFeatureProvider : IKisDashboardVisualFeatureProvider
    {
        private readonly FeatureId _featureId;
        private readonly IProductFeaturesProvider _productFeaturesProvider;

        public FeatureBasedKisDashboardVisualFeatureProvider(
            FeatureId featureId,
            IProductFeaturesProvider productFeaturesProvider)
        {
            _featureId = featureId;
            _productFeaturesProvider =
                Guard.EnsureArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));
        }

        public bool IsVisible => _productFeaturesProvider.IsFeatureAvailable(_featureId);
    }
}
