using NorveVia.UI.Core.Vpn;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class VpnRegionUtilitiesTests
    {
        private static readonly string[] Offered = { "ae", "ae_Dubai", "fr" };

        [Theory]
        [InlineData("ae_Dubai", "ae_Dubai")]
        [InlineData("fr_Paris", "fr")]
        [InlineData("de_Berlin", "de_Berlin")]
        [InlineData("", "")]
        public void AnOfferedCityStaysElseItsOfferedCountryElseTheRegionComesBack(string region, string expected)
        {
            Assert.Equal(expected, VpnRegionUtilities.NormalizeRegionForAvailability(region, Offered));
        }

        [Fact]
        public void AvailabilityIsAnExactCaseSensitiveMatch()
        {
            Assert.True("ae_Dubai".IsRegionAvailable());
            Assert.False("AE_Dubai".IsRegionAvailable());
        }

        [Fact]
        public void StatisticsKeepOnlyTheCountryOfLongerRegions()
        {
            Assert.Equal("ae", VpnRegionUtilities.NormalizeRegionForStatistics("ae_Dubai"));
            Assert.Equal("u1", VpnRegionUtilities.NormalizeRegionForStatistics("u1"));
        }
    }
}
