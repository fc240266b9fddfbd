using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Exceptions;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// Which settings tiles the settings page shows: the anti-theft tile only for an available
    /// feature blocked neither by flag nor by country, plain tiles always.
    /// </summary>
    public unsafe class SettingsVisibilityProviderTests
    {
        private static SettingsVisibilityProvider Provider(IProductFeature antiTheft)
        {
            var statusProvider = DispatchProxy.Create<IComponentStatusProvider, FakeProxy>();
            ((FakeProxy)(object)statusProvider).Values["GetComponentList"] = new List<string>();
            // The native subscription, marked as already made so that no native call is tried.
            var events = new ComponentStatusChangeEventsSubscription(null, null);
            events.SetCleanupFunction(null);
            var components = new ProtectionComponentInfoProvider(statusProvider, DispatchProxy.Create<IComponentTypeConverter, FakeProxy>(), events);

            var features = DispatchProxy.Create<IProductFeaturesProvider, FakeProxy>();
            if (antiTheft != null)
                ((FakeProxy)(object)features).Values["GetFeatureById"] = antiTheft;
            return new SettingsVisibilityProvider(components, features);
        }

        private static IProductFeature Feature(params string[] flags)
        {
            var feature = DispatchProxy.Create<IProductFeature, FakeProxy>();
            foreach (var flag in flags)
                ((FakeProxy)(object)feature).Values[flag] = true;
            return feature;
        }

        [Fact]
        public void AntiTheftTile_NeedsTheFeatureAvailableAndUnblocked()
        {
            Assert.True(Provider(Feature("IsAvailable")).GetSettingsVisibilityVerifier(SettingsTile.AntiTheft)());
            Assert.False(Provider(Feature()).GetSettingsVisibilityVerifier(SettingsTile.AntiTheft)());
            Assert.False(Provider(Feature("IsAvailable", "IsBlockedByFeatureFlag")).GetSettingsVisibilityVerifier(SettingsTile.AntiTheft)());
            Assert.False(Provider(Feature("IsAvailable", "IsBlockedByCountryRestrictions")).GetSettingsVisibilityVerifier(SettingsTile.AntiTheft)());
            Assert.False(Provider(null).GetSettingsVisibilityVerifier(SettingsTile.AntiTheft)());
        }

        [Fact]
        public void PlainTiles_AreShown_AndAComponentTileIsNoPlainOne()
        {
            var provider = Provider(null);

            Assert.True(provider.GetSettingsVisibilityVerifier(SettingsTile.Network)());
            Assert.True(provider.GetSettingsVisibilityVerifier(SettingsTile.SelfDefence)());
            Assert.Throws<UnexpectedValueException>(() => provider.GetSettingsVisibilityVerifier(SettingsTile.Firewall));
        }
    }
}
