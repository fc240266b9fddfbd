/*
 * Maps optional process information to its restriction group. The result is GR_UNKNOWN when the
 * information is absent or the HIPS feature is unavailable. The feature is fetched once at
 * construction, while its availability is read on each call.
 */
#nullable enable
namespace NorveVia.Kis.UI.Alerts.Services
{
    using NorveVia.Kis.UI.Services;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.Platform.NativeInterop.Enums.Hips;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;

    public sealed class ApplicationGroupProvider
    {
        /// <summary>
        /// A null feature is treated the same as an unavailable one.
        /// </summary>
        private readonly IProductFeature? _hipsFeature = null;

        public ApplicationGroupProvider(IProductFeaturesProvider productFeaturesProvider)
        {
            Guard.ArgumentIsNotNull(productFeaturesProvider);
            _hipsFeature = productFeaturesProvider.GetFeatureById(FeatureId.HIPS);
        }

        public RestrictionGroup TryGetApplicationGroup(Option<ProcessInfo> processInfo)
        {
            if (!processInfo.HasValue)
            {
                return RestrictionGroup.GR_UNKNOWN;
            }

            return (_hipsFeature?.IsAvailable ?? false) ? processInfo.Value.Group.GroupId : RestrictionGroup.GR_UNKNOWN;
        }
    }
}
