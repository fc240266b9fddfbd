using System;
using System.Reflection;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's dashboard tiles (the default provider and the network monitor's): each feature group
    /// reads only its own flags, a feature without an arm has no tile; a promoted feature of the free
    /// edition shows anyway, unless promotion is not asked for or rebranding hides promo features.
    /// The network monitor tile needs the firewall usable too; a state change of the tile's feature,
    /// or of the firewall, asks for its visibility again.
    /// </summary>
    public class TileVisibilityProviderTests
    {
        private static IProductFeature Feature(FeatureId id, bool available, bool visible, bool blockedByTier)
        {
            var feature = DispatchProxy.Create<IProductFeature, FakeProxy>();
            var values = ((FakeProxy)(object)feature).Values;
            values["Id"] = id;
            values["IsAvailable"] = available;
            values["IsVisible"] = visible;
            values["IsBlockedByTier"] = blockedByTier;
            return feature;
        }

        private static ITileVisibilityProvider Create(IProductFeature feature, ProductType productType, bool hidePromo = false,
            FeatureCardTileType tileType = FeatureCardTileType.SpeedUpComputer, IProductFeature firewall = null)
        {
            var features = DispatchProxy.Create<IProductFeaturesProvider, FakeProxy>();
            ((FakeProxy)(object)features).Values["GetFeatureById"] = firewall;
            var rebranding = DispatchProxy.Create<IRebrandingParameters, FakeProxy>();
            ((FakeProxy)(object)rebranding).Values["ShouldHidePromoFeatures"] = hidePromo;
            var container = new UnityContainer();
            container.RegisterInstance(productType);
            container.RegisterInstance(rebranding);
            container.RegisterInstance(features);
            container.RegisterInstance(new FeaturePromoModeSelector(productType, DispatchProxy.Create<IProtectionLevelProvider, FakeProxy>()));
            TileVisibilityProviderBase provider = tileType == FeatureCardTileType.NetworkMonitor
                ? new NetworkMonitorTileVisibilityProvider(feature, tileType, container)
                : new DefaultTileVisibilityProvider(feature, tileType, container);
            provider.FinishInitialization();
            return provider;
        }

        [Theory]
        [InlineData(FeatureId.Firewall, true, true, false, true)]
        [InlineData(FeatureId.Firewall, true, true, true, false)]
        [InlineData(FeatureId.Scan, false, true, true, true)]
        public void EachFeatureGroupReadsOnlyItsOwnFlags(FeatureId id, bool available, bool visible, bool blockedByTier, bool expected)
        {
            Assert.Equal(expected, Create(Feature(id, available, visible, blockedByTier), ProductType.DaldarioInternetSecurity).IsVisible());
        }

        [Fact]
        public void AFeatureWithoutAnArmHasNoTile()
        {
            Assert.False(Create(Feature(FeatureId.WiFiAnalyzer, true, true, false), ProductType.DaldarioInternetSecurity).IsVisible());
        }

        [Fact]
        public void APromotedFeatureShowsOnlyWhenPromotionIsAskedForAndAllowed()
        {
            var feature = Feature(FeatureId.WiFiAnalyzer, false, false, true);

            Assert.True(Create(feature, ProductType.DaldarioFreeAntiVirus).IsVisible());
            Assert.False(Create(feature, ProductType.DaldarioFreeAntiVirus).IsVisible(canPromote: false));
            Assert.False(Create(feature, ProductType.DaldarioFreeAntiVirus, hidePromo: true).IsVisible());
        }
    
        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void TheNetworkMonitorTileNeedsTheFirewallUsableToo(bool firewallAvailable, bool expected)
        {
            var provider = Create(Feature(FeatureId.NetworkMonitor, true, true, false), ProductType.DaldarioInternetSecurity,
                tileType: FeatureCardTileType.NetworkMonitor, firewall: Feature(FeatureId.Firewall, firewallAvailable, true, false));

            Assert.Equal(expected, provider.IsVisible());
        }

        [Fact]
        public void AStateChangeOfTheFeatureOrTheFirewallAsksAgain()
        {
            var feature = Feature(FeatureId.NetworkMonitor, true, true, false);
            var firewall = Feature(FeatureId.Firewall, true, true, false);
            var provider = Create(feature, ProductType.DaldarioInternetSecurity, tileType: FeatureCardTileType.NetworkMonitor, firewall: firewall);
            var asked = 0;
            provider.VisibilityChanged += (_, _) => asked++;

            ((EventHandler)((FakeProxy)(object)firewall).Args["add_StateChanged"][0])(firewall, EventArgs.Empty);
            ((EventHandler)((FakeProxy)(object)feature).Args["add_StateChanged"][0])(feature, EventArgs.Empty);

            Assert.Equal(2, asked);
            GC.KeepAlive(provider);
        }
    }
}
