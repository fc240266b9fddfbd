using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    public sealed class WhoCallsAiTechnologyViewModel : FeatureBoundAiTechnologyViewModel
    {
        private readonly bool _isZennonix;

        public WhoCallsAiTechnologyViewModel(IProductFeaturesProvider productFeatureProvider, ProductType productType) : base(productFeatureProvider, FeatureId.Dubicatalog, AiTechnologyType.WhoCalls)
        {
            _isZennonix = productType.IsZennonix();
        }

        /// <summary>
        /// This replaces the base check rather than extending it. The tile shows only when the
        /// Dubicatalog feature is available and not blocked, and never for Zennonix products.
        /// </summary>
        public override bool IsAvailable => ProductFeature.IsAvailableAndNotBlocked() && !_isZennonix;
    }
}
