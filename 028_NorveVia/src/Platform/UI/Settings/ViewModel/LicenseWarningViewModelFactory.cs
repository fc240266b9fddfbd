using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Settings.ViewModel
{
    /// <summary>
    /// Builds the license warning of a page for the product feature the page belongs to.
    /// </summary>
    public class LicenseWarningViewModelFactory
    {
        private readonly IProductFeaturesProvider _featuresProvider;

        public LicenseWarningViewModelFactory(IProductFeaturesProvider featuresProvider)
        {
            _featuresProvider = Guard.EnsureArgumentIsNotNull(featuresProvider);
        }

        public LicenseWarningViewModelBase Create(FeatureId featureId)
        {
            return new LicenseWarningViewModelBase(_featuresProvider.GetFeatureById(featureId));
        }
    }
}
