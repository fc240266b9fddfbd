extern alias kart;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using kart::NorveVia.Kart.UI.Services.Features;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;
using ProductFeaturesProvider = kart::NorveVia.Kart.UI.Services.ProductFeaturesProvider;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// Kart's features, registered as its main-window stage registers them: a feature that Kart turns
    /// on and off by a flag comes out under its flag, any other as the business logic reports it.
    /// </summary>
    public unsafe class ProductFeaturesProviderTests
    {
        private static void Set(object target, Type owner, string field, object value) =>
            owner.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

        [Fact]
        public void AKartFeatureComesUnderItsFlag_AnyOtherPlain()
        {
            var container = new UnityContainer();
            container.RegisterInstance(ProductType.DaldarioEndpointSecurity);
            var statusProvider = DispatchProxy.Create<IComponentStatusProvider, FakeProxy>();
            ((FakeProxy)(object)statusProvider).Values["GetComponentList"] = new List<string>();
            // Each component reports itself enabled.
            using var record = new ZeroedStructHolder(12);
            ((FakeProxy)(object)statusProvider).OutValue = new ComponentStatus(record) { Status = Status.Enabled };
            container.RegisterInstance(statusProvider);
            // The native subscription, marked as already made so that no native call is tried.
            var events = new ComponentStatusChangeEventsSubscription(null, null);
            events.SetCleanupFunction(null);
            container.RegisterInstance(events);
            // The product's flags, which turn no Kart feature on.
            container.RegisterInstance(DispatchProxy.Create<IFeatureFlags, FakeProxy>());
            container.RegisterType<IFeatureFlagProvider, FeatureFlagProvider>(LifetimeType.Singleton);

            // The constructor's change-event throttle needs the WPF dispatcher, which is not here: the
            // provider gets what its constructor would give it, and its factory from the container.
            var provider = (ProductFeaturesProvider)RuntimeHelpers.GetUninitializedObject(typeof(ProductFeaturesProvider));
            Set(provider, typeof(BaseProductFeaturesProvider), "Container", container);
            Set(provider, typeof(BaseProductFeaturesProvider), "_productType", ProductType.DaldarioEndpointSecurity);
            var byId = typeof(BaseProductFeaturesProvider).GetField("_featureIdToFeature", BindingFlags.Instance | BindingFlags.NonPublic);
            byId.SetValue(provider, Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(byId.FieldType.GetGenericArguments())));
            Set(provider, typeof(ProductFeaturesProvider), "_features", new Dictionary<FeatureId, IProductFeature>());
            Set(provider, typeof(ProductFeaturesProvider), "_featureFactory", container.Resolve<Func<FeatureId, IProductFeature, FeatureFlagControlledFeature>>());
            typeof(BaseProductFeaturesProvider).GetMethod("Init", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(provider, null);

            var malwareScan = Assert.IsType<FeatureFlagControlledFeature>(provider.GetFeatureById(FeatureId.MalwareScan));
            Assert.True(malwareScan.IsBlockedByFeatureFlag);
            Assert.IsNotType<FeatureFlagControlledFeature>(provider.GetFeatureById(FeatureId.Firewall));
        }
    }
}
