using NorveVia.Kis.UI.Dashboard.Services.NavigationTiles;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The dashboard tiles' function counts: each group reads its own table by edition, and an
    /// edition or a group without a table counts no functions.
    /// </summary>
    public class NavigationTileFunctionsCountProviderTests
    {
        [Theory]
        [InlineData(ComponentsGroup.Protection, ProductType.KavGold, 7u)]
        [InlineData(ComponentsGroup.Privacy, ProductType.KisStandard, 4u)]
        [InlineData(ComponentsGroup.Performance, ProductType.KavPlus, 12u)]
        [InlineData(ComponentsGroup.LicenseInfo, ProductType.KavPlus, 0u)]
        [InlineData(ComponentsGroup.Protection, ProductType.KisGoogle, 0u)]
        public void EachGroupReadsItsOwnTableAndAnythingElseCountsNone(ComponentsGroup group, ProductType productType, uint expected)
        {
            Assert.Equal(expected, new NavigationTileFunctionsCountProvider().GetComponentsGroupFunctionsCountByTier(group, productType));
        }
    }
}
