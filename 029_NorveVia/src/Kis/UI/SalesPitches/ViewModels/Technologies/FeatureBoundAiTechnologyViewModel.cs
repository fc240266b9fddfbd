using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies
{
    /// <summary>
    /// Base for AI technology cards tied to a licensed feature: the card is available while the
    /// feature is, as <see cref="FeatureBoundTechnologyViewModel"/> does for the plain cards.
    /// </summary>
    public abstract class FeatureBoundAiTechnologyViewModel : BaseAiTechnologyViewModel
    {
        protected FeatureBoundAiTechnologyViewModel(IProductFeaturesProvider productFeaturesProvider,
                                                    FeatureId featureId,
                                                    AiTechnologyType technologyType)
            : base(technologyType)
        {
            ProductFeature = productFeaturesProvider.EnsureArgumentIsNotNull().GetFeatureById(featureId);
        }

        public override bool IsAvailable => ProductFeature.IsAvailable;

        protected IProductFeature ProductFeature { get; }
    }
}
