using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.Services.Feature.Interfaces;

public interface IFeatureAvailableTiersProvider
{
  /// <summary>
  /// Returns display names of the tiers in which the feature is offered.
  /// </summary>
  string[] GetLocalizedAvailableTiers(IProductFeature feature);
}
