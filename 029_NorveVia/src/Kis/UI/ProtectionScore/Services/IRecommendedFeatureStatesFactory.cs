/*
 * Builds a recommendation controller from a feature and its original state; without an access
 * modifier the interface is internal to its assembly.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    interface IRecommendedFeatureStatesFactory
    {
        IRecommendedFeatureState CreateSpecificRecommendation(
                                                ProductFeature recommendedFeature,
                                                FeatureState originalState);
    }
}
