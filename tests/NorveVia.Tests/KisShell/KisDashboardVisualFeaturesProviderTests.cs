using System.Reflection;
using NorveVia.Kis.UI.Dashboard.Services;
using NorveVia.Kis.UI.Dashboard.Services.VisualFeaturesProviders;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The dashboard's actions: an edition shows only the features it supports; a supported feature
    /// with a product feature behind it follows that feature, the others are always shown.
    /// </summary>
    public class KisDashboardVisualFeaturesProviderTests
    {
        [Fact]
        public void AnUnlistedEditionShowsFastScanAlwaysAndCompromisedAccountsByItsFeatureOnly()
        {
            var features = DispatchProxy.Create<IProductFeaturesProvider, FakeProxy>();
            ((FakeProxy)(object)features).Values["IsFeatureAvailable"] = false;
            var vpnProvidersBuilt = 0;
            var factory = new KisDashboardVisualFeaturesProvidersFactory(
                id => new FeatureBasedKisDashboardVisualFeatureProvider(id, features),
                () => { vpnProvidersBuilt++; return null; },
                () => new DefaultKisDashboardVisualFeatureProvider());

            var provider = new KisDashboardVisualFeaturesProvider(ProductType.DaldarioFreeAntiVirus, factory);

            Assert.True(provider.IsSupportedComponentsGroup(DashboardVisualFeature.FastScanAction));
            Assert.False(provider.IsSupportedComponentsGroup(DashboardVisualFeature.CompromisedAccountsView));
            ((FakeProxy)(object)features).Values["IsFeatureAvailable"] = true;
            Assert.True(provider.IsSupportedComponentsGroup(DashboardVisualFeature.CompromisedAccountsView));
            Assert.False(provider.IsSupportedComponentsGroup(DashboardVisualFeature.VpnAction));
            Assert.Equal(0, vpnProvidersBuilt);
        }
    }
}
