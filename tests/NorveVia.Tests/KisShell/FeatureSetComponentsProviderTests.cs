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
    /// Which feature groups an edition shows: the full set for the Internet Security edition, and an
    /// edition the list does not name gets protection and the licence only.
    /// </summary>
    public class FeatureSetComponentsProviderTests
    {
        private const ComponentsGroup P = ComponentsGroup.Protection, L = ComponentsGroup.LicenseInfo;

        [Theory]
        [InlineData(ProductType.DaldarioInternetSecurity, new[] { P, ComponentsGroup.Privacy, ComponentsGroup.Performance, L, ComponentsGroup.PremiumServices, ComponentsGroup.SmartHome })]
        [InlineData(ProductType.DaldarioFreeAntiVirus, new[] { P, L })]
        public void EachEditionShowsItsGroups(ProductType productType, ComponentsGroup[] expected)
        {
            var provider = new FeatureSetComponentsProvider(productType, DispatchProxy.Create<IRebrandingParameters, FakeProxy>());

            Assert.Equal(expected, provider.GetSupportedComponentsGroups().ToArray());
            Assert.Equal(expected.Contains(ComponentsGroup.SmartHome), provider.IsSupportedComponentsGroup(ComponentsGroup.SmartHome));
        }
    }
}
