using NorveVia.UI.Core.Visuals.Ksde.Services;
using Xunit;

namespace NorveVia.Tests.Visuals
{
    public class RegionCategoryProviderTests
    {
        [Theory]
        [InlineData("de", true, true, RegionCategory.Specific)]
        [InlineData(RegionCategoryProvider.DefaultRegion, false, false, RegionCategory.Fastest)]
        [InlineData(RegionCategoryProvider.DefaultRegion, true, true, RegionCategory.Free)]
        [InlineData(RegionCategoryProvider.DefaultRegion, false, true, RegionCategory.FastestPremium)]
        public void RegionCategoryDependsOnAccountStateOnlyForTheDefaultRegion(string region, bool isAvailable, bool isLimitedMode, RegionCategory expected)
        {
            Assert.Equal(expected, RegionCategoryProvider.GetRegionCategory(region, isAvailable, isLimitedMode));
        }

        [Fact]
        public void MultihopCategoryIsOptimalOnlyForTheDefaultRegion()
        {
            Assert.Equal(RegionCategory.OptimalForMultihop, RegionCategoryProvider.GetMultihopRegionCategory(RegionCategoryProvider.DefaultRegion));
            Assert.Equal(RegionCategory.Specific, RegionCategoryProvider.GetMultihopRegionCategory("us"));
        }

        [Theory]
        [InlineData(true, true, RegionCategory.Free)]
        [InlineData(true, false, RegionCategory.Fastest)]
        [InlineData(false, true, RegionCategory.Specific)]
        public void ConnectionCategoryNeverGivesFastestPremium(bool isOptimalRegion, bool isLimitedMode, RegionCategory expected)
        {
            Assert.Equal(expected, RegionCategoryProvider.GetConnectionRegionCategory(isOptimalRegion, isLimitedMode));
        }
    }
}
