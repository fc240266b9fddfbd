using NorveVia.UI.Core.OfferPrices.Services;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class OfferPricesFormatterTests
    {
        [Theory]
        [InlineData("%s %v", 2)]
        [InlineData("%s%v", 0)]
        [InlineData("%v %s", 3)]
        [InlineData("%v%s", 1)]
        public void OrderStringGivesTheCurrencyPattern(string order, int pattern)
        {
            Assert.Equal(pattern, OfferPricesFormatter.ParsePositivePattern(order));
        }
    }
}
