/*
 * Decides which dashboard visual features the current product supports and whether each supported
 * one is visible. The constructor takes a fixed feature list for the given ProductType and asks
 * the factory for one provider per feature. It stores each provider in a dictionary keyed by
 * feature. Later, IsSupportedComponentsGroup looks a feature up there: a feature missing from the
 * dictionary counts as hidden, and a present one defers to its provider's IsVisible. The set of
 * features is fixed once construction ends.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Dashboard.Services.VisualFeaturesProviders;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Dashboard.Services
{
    public sealed class KisDashboardVisualFeaturesProvider
    {
        private readonly ComponentTracer _tracer;

        /// <summary>
        /// Holds only the features returned by GetSupportedVisualFeatures, so a missing key means
        /// the feature is unsupported for this product.
        /// </summary>
        private readonly IDictionary<DashboardVisualFeature, IKisDashboardVisualFeatureProvider> _kisDashboardVisualFeatureProviders =
            new Dictionary<DashboardVisualFeature, IKisDashboardVisualFeatureProvider>();

        public KisDashboardVisualFeaturesProvider(
            ProductType productType,
            KisDashboardVisualFeaturesProvidersFactory kisDashboardVisualFeaturesProvidersFactory)
        {
            Guard.ArgumentIsNotNull(
                kisDashboardVisualFeaturesProvidersFactory,
                nameof(kisDashboardVisualFeaturesProvidersFactory));

            // Must be assigned before GetSupportedVisualFeatures runs, because its default branch
            // writes an error through _tracer.
            _tracer = ComponentTracer.Get(this);

            IEnumerable<DashboardVisualFeature> supportedVisualFeatures = GetSupportedVisualFeatures(productType);

            supportedVisualFeatures.ForEach(visualFeature =>
            {
                IKisDashboardVisualFeatureProvider kisDashboardVisualFeatureProvider =
                    kisDashboardVisualFeaturesProvidersFactory.Create(visualFeature);

                // Dictionary.Add throws on a duplicate key, so each list returned by
                // GetSupportedVisualFeatures must name a feature at most once.
                _kisDashboardVisualFeatureProviders.Add(visualFeature, kisDashboardVisualFeatureProvider);
            });
        }

        public bool IsSupportedComponentsGroup(DashboardVisualFeature visualFeature)
        {
            // For example, with ProductType.Kfam the dictionary holds only FastScanAction, so
            // asking for VpnAction logs and returns false without touching any provider.
            if (!_kisDashboardVisualFeatureProviders.TryGetValue(visualFeature, out IKisDashboardVisualFeatureProvider kisDashboardVisualFeatureProvider))
            {
                _tracer.TraceInformation($"The {visualFeature } is not supported in a current product. Can't check its visibility");
                return false;
            }

            // Read on every call rather than cached, so a provider whose answer changes is
            // reflected the next time this is asked.
            bool isVisible = kisDashboardVisualFeatureProvider.IsVisible;

            _tracer.TraceInformation($"The {visualFeature } is supported in a current product. Its visibility is = {isVisible}");

            return isVisible;
        }

        private IEnumerable<DashboardVisualFeature> GetSupportedVisualFeatures(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.DaldarioInternetSecurity:
                case ProductType.Kts:
                    return new[]
                           {
                               DashboardVisualFeature.FastScanAction,
                               DashboardVisualFeature.TotalScanAction,
                               DashboardVisualFeature.VpnAction,
                               DashboardVisualFeature.CompromisedAccountsView
                           };

                case ProductType.Kfam:
                case ProductType.WatchdogProduct:
                    return new[]
                           {
                               DashboardVisualFeature.FastScanAction,
                           };

                case ProductType.Kpsf:
                    return new[]
                           {
                               DashboardVisualFeature.FastScanAction,
                               DashboardVisualFeature.VpnAction
                           };

                case ProductType.DaldarioAntiVirus:
                    return new[]
                           {
                               DashboardVisualFeature.FastScanAction,
                               DashboardVisualFeature.TotalScanAction,
                               DashboardVisualFeature.PerformanceAction,
                               DashboardVisualFeature.VpnAction,
                           };

                case ProductType.DaldarioEndpointSecurity:
                    return new[]
                           {
                               DashboardVisualFeature.FastScanAction,
                               DashboardVisualFeature.TotalScanAction,
                               DashboardVisualFeature.PerformanceAction,
                               DashboardVisualFeature.VpnAction,
                               DashboardVisualFeature.HDPView,
                           };

                // Any product type not listed above is logged as an error but still gets
                // FastScanAction and CompromisedAccountsView, rather than an exception or an empty
                // set.
                default:
                    _tracer.TraceError($"[{nameof(KisDashboardVisualFeaturesProvider)}] Unsupported ProductType:{productType}");

                    return new[]
                           {
                               DashboardVisualFeature.FastScanAction,
                               DashboardVisualFeature.CompromisedAccountsView
                           };
            }
        }
    }
}
