/*
 * Decides whether a feature-card tile is shown by asking the licence checker for a result code,
 * logging that code, and combining it with the feature's own visibility flag; the base class
 * receives the feature, tile type and container.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Services.Tile
{
    public sealed class VpnTileVisibilityProvider : TileVisibilityProviderBase
    {
        private readonly IKisLicenseStatusChecker _kisLicenseStatusChecker;

        public VpnTileVisibilityProvider(IProductFeature feature,
                                         FeatureCardTileType tileType,
                                         IKisLicenseStatusChecker kisLicenseStatusChecker,
                                         IUnityContainer container)
            : base(feature, tileType, container)
        {
            // A null checker is rejected here at construction, so IsVisibleCore can call it
            // without a null test.
            _kisLicenseStatusChecker =
                Guard.EnsureArgumentIsNotNull(kisLicenseStatusChecker);
        }

        protected override bool IsVisibleCore()
        {
            // The checker runs on every visibility query before Feature.IsVisible is read, so the
            // trace records its code even when the feature is hidden.
            var result = _kisLicenseStatusChecker.IsSuitableForKsde();
            Tracer.TraceInformation($"{nameof(IKisLicenseStatusChecker.IsSuitableForKsde)} returned the {result}");
            // Visible only when the feature is visible and the licence check returned sOk. Any
            // other result code hides the tile.
            return Feature.IsVisible && result == ResultCode.sOk;
        }
    }
}
