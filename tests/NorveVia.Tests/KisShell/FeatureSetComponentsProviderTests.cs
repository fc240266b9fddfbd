using System.Linq;
using System.Reflection;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// Which feature groups an edition shows: protection and the licence always, the rest by
    /// edition, and a rebranded edition that hides promotions drops privacy and performance.
    /// </summary>
    public class FeatureSetComponentsProviderTests
    {
        private const ComponentsGroup P = ComponentsGroup.Protection, L = ComponentsGroup.LicenseInfo;

        [Theory]
        [InlineData(ProductType.KisGoogle, true, new[] { P, L })]
        [InlineData(ProductType.KisGoogle, false, new[] { P, ComponentsGroup.Privacy, ComponentsGroup.Performance, L })]
        [InlineData(ProductType.KavMini, false, new[] { P, L })]
        [InlineData(ProductType.KtsWin, true, new[] { P, ComponentsGroup.Privacy, ComponentsGroup.Performance, L, ComponentsGroup.PremiumServices, ComponentsGroup.SmartHome })]
        [InlineData(ProductType.KavGold, false, new[] { P, L })]
        public void EachEditionShowsItsGroups(ProductType productType, bool hidePromo, ComponentsGroup[] expected)
        {
            var rebranding = DispatchProxy.Create<IRebrandingParameters, FakeProxy>();
            ((FakeProxy)(object)rebranding).Values["ShouldHidePromoFeatures"] = hidePromo;

            var provider = new FeatureSetComponentsProvider(productType, rebranding);

            Assert.Equal(expected, provider.GetSupportedComponentsGroups().ToArray());
            Assert.Equal(expected.Contains(ComponentsGroup.SmartHome), provider.IsSupportedComponentsGroup(ComponentsGroup.SmartHome));
        }
    }
}
