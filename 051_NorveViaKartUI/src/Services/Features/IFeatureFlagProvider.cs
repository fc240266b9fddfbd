/*
 * Looks up whether a feature is available. The nullable result lets an answer be neither yes nor
 * no.
 */
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kart.UI.Services.Features
{
    public interface IFeatureFlagProvider
    {
        bool? IsAvailable(FeatureId featureId);
    }
}
