/*
 * Shows the network monitor tile only when both its own feature and the firewall feature exist,
 * are available, are visible and are not blocked by tier. The firewall feature is looked up once
 * at construction. Its state changes are forwarded to OnVisibleChanged, so a firewall change
 * triggers the same notification as the tile's own feature.
 */
using System;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Services.Tile;

public sealed class NetworkMonitorTileVisibilityProvider : TileVisibilityProviderBase
{
    private readonly IProductFeature _firewallFeature;
    internal NetworkMonitorTileVisibilityProvider(IProductFeature feature, FeatureCardTileType tileType, IUnityContainer container)
        : base(feature, tileType, container)
    {
       _firewallFeature = Container.Resolve<IProductFeaturesProvider>().GetFeatureById(FeatureId.Firewall);
        SubscribeOnFirewallStateChanged(_firewallFeature);
    }

    protected override bool IsVisibleCore()
    {
        var activityMonitor = Feature;
        var firewall = _firewallFeature;
        // Both features must pass the same four conditions, and a null in either one hides the
        // tile.
        return activityMonitor != null
               && activityMonitor.IsAvailable
               && activityMonitor.IsVisible
               && !activityMonitor.IsBlockedByTier
               && firewall != null
               && firewall.IsAvailable
               && firewall.IsVisible
               && !firewall.IsBlockedByTier;
    }
    private void SubscribeOnFirewallStateChanged(IProductFeature feature)
    {
        feature.AddWeakHandled(OnFirewallFeatureStateChanged);
    }

    private void OnFirewallFeatureStateChanged(object sender, EventArgs args)
    {
        OnVisibleChanged();
    }
}
