/*
 * Factory contract that yields the standalone product view model matching the FeatureId passed in.
 */
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProduct
{
  public interface IStandaloneProductFactory
  {
    BaseStandaloneProductViewModel Create(FeatureId featureId);
  }
}
