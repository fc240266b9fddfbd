using System.Reflection;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Core;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// Side-by-side protection restricts navigation to everything but Home and the fullscreen
    /// indication settings; a navigation allowed through starts on the native controller.
    /// </summary>
    public class NavigationRestrictorTests
    {
        private static (NavigationRestrictor Restrictor, FakeProxy Controller) Create(bool featureAvailable, bool restricted, bool controllerAvailable = true)
        {
            var feature = DispatchProxy.Create<IProductFeature, FakeProxy>();
            ((FakeProxy)(object)feature).Values["IsAvailable"] = featureAvailable;
            var features = DispatchProxy.Create<IProductFeaturesProvider, FakeProxy>();
            ((FakeProxy)(object)features).Values["GetFeatureById"] = feature;
            var sbsSwitch = DispatchProxy.Create<ISideBySideProtectionSwitch, FakeProxy>();
            ((FakeProxy)(object)sbsSwitch).Values["IsRestricted"] = restricted;
            var controller = DispatchProxy.Create<IUiNavigationController, FakeProxy>();

            var restrictor = new NavigationRestrictor(
                new FeatureControlledService<ISideBySideProtectionSwitch>(() => sbsSwitch, features, FeatureId.Firewall),
                new OptionalService<IUiNavigationController>(() => controllerAvailable, () => controller));
            return (restrictor, (FakeProxy)(object)controller);
        }

        [Theory]
        [InlineData(NavigationTarget.MainWindow, true)]
        [InlineData(NavigationTarget.IdHome, false)]
        [InlineData(NavigationTarget.IdSettingsFullscreenVisualIndication, false)]
        public void ARestrictingSwitchLeavesOnlyHomeAndTheIndicationSettings(NavigationTarget target, bool expected)
        {
            var (restrictor, controller) = Create(featureAvailable: true, restricted: true);

            Assert.Equal(expected, restrictor.IsNavigationRestricted(target));
            Assert.False(controller.Args.ContainsKey("StartNavigation"));
            Assert.Equal(NavigationTarget.IdHome, restrictor.GetRestrictedNavigationTarget());
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void AnAllowedNavigationStartsOnTheController(bool featureAvailable, bool restricted)
        {
            var (restrictor, controller) = Create(featureAvailable, restricted);

            Assert.False(restrictor.IsNavigationRestricted(NavigationTarget.MainWindow));
            Assert.True(controller.Args.ContainsKey("StartNavigation"));
        }

        [Fact]
        public void WithoutAControllerNavigationIsStillAllowed()
        {
            Assert.False(Create(featureAvailable: false, restricted: false, controllerAvailable: false).Restrictor.IsNavigationRestricted());
        }
    }
}
