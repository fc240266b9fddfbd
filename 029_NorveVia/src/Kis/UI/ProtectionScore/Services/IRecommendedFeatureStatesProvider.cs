/*
 * Gets a recommendation controller for a feature and its original state, and releases it by
 * feature alone, returning a bool outcome.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    public interface IRecommendedFeatureStatesProvider
    {
        IRecommendedFeatureState GetProductFeatureStateController(ProductFeature feature,
                                                                    FeatureState originalState);
                                                                    
        bool ReleaseProductFeatureStateController(ProductFeature feature);
    }
}
