extern alias kart;
using kart::NorveVia.Kart.UI.Extensions;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// Which two-letter regions get the Russian registration form: a fixed list, in any case.
    /// </summary>
    public class RuRegionTests
    {
        [Theory]
        [InlineData("ru", true)]
        [InlineData("RU", true)]
        [InlineData("Kz", true)]
        [InlineData("uz", true)]
        [InlineData("de", false)]
        [InlineData("us", false)]
        public void OnlyListedRegionsAreRu(string region, bool isRu)
        {
            Assert.Equal(isRu, region.IsRuRegion());
        }
    }
}
