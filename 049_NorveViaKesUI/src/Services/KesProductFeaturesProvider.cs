/*
 * Supplies KES product features by overriding how CreateBlControlledFeature builds them. Only
 * SecureConnection, and only when GetBlIdByFeatureId finds a BL id for it, gets a custom
 * availability predicate; every other feature uses the base implementation. That predicate first
 * requires the feature itself to be available. It then reports the feature as unavailable while
 * HideActivityMonitor is set in the application settings, and otherwise follows whether the
 * Firewall or ApplicationCenter feature is available. The settings and both sibling features are
 * wrapped in Lazy, so they are resolved on first use rather than when the feature is created.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Actions;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Services;

using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

/// <summary>
/// Provider of product features.
/// </summary>
sealed class KesProductFeaturesProvider : BaseProductFeaturesProvider
{
    /// <summary>
    /// Initializes a new instance of the <see cref="KesProductFeaturesProvider"/> class.
    /// </summary>
    /// <param name="container">The container.</param>
    public KesProductFeaturesProvider(IUnityContainer container)
        : base(container)
    {
        Init();
    }

    protected override IProductFeature CreateBlControlledFeature(IComponentStatusProvider componentStatusProvider, ProductType productType, FeatureId featureId)
    {
        if (GetBlIdByFeatureId(featureId, out var blId))
        {
            switch (featureId)
            {
                case FeatureId.SecureConnection:
                    // Each Lazy defers its resolution until the predicate gets past the
                    // availability check, so nothing is resolved for a feature that is never
                    // available.
                    var settings = new Lazy<ICompatibilityLayerSettings<ApplicationSettings>>(() => Container.Resolve<IKesSettingsManager>().ApplicationSettings);
                    var firewallFeature = new Lazy<IProductFeature>(() => GetFeatureById(FeatureId.Firewall));
                    var appCenterFeature = new Lazy<IProductFeature>(() => GetFeatureById(FeatureId.ApplicationCenter));
                    // Captured by the predicate's closure, so the Changed handler is attached once
                    // per created feature rather than on every evaluation.
                    var isFirstTime = true;
                    return CreateBlControlledFeature(componentStatusProvider, productType, featureId, blId, (feature, raiseStateChanged) =>
                    {
                        if (!feature.IsAvailable)
                        {
                            return false;
                        }

                        if (isFirstTime)
                        {
                            isFirstTime = false;
                            settings.Value.Changed += delegate
                            {
                                Tracer.TraceInformation($"{feature} settings changed");
                                // Every settings change calls the raiseStateChanged callback
                                // handed to the predicate, in addition to writing the trace line.
                                raiseStateChanged();
                            };
                        }

                        var hideActivityMonitor = settings.Value.GetSettings().UserInteraction.HideActivityMonitor.Value;
                        if (hideActivityMonitor)
                        {
                            Tracer.TraceInformation($"{featureId} hidden due to settings");
                            return false;
                        }

                        // Unavailable only when both the Firewall and ApplicationCenter features
                        // are unavailable.
                        return firewallFeature.Value.IsAvailable || appCenterFeature.Value.IsAvailable;
                    }, _ => false);
            }
        }

        // Reached when no BL id is found or when the feature is anything other than
        // SecureConnection.
        return base.CreateBlControlledFeature(componentStatusProvider, productType, featureId);
    }
}
