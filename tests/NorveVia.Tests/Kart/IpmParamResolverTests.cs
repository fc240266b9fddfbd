extern alias kart;
using kart::NorveVia.Kart.UI.Ipm.Services;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// Parameters of the news and promo pages: one the product can't resolve leaves its slot
    /// empty; one without a converter is shown as given, also when it only has a timestamp's
    /// length.
    /// </summary>
    public class IpmParamResolverTests
    {
        private sealed class Parameters : IParametrizationService, IStringParamResolver
        {
            public object Value;

            public object Resolve(string paramName) => Value;
        }

        [Theory]
        [InlineData(null, "")]
        [InlineData("Kart 21.3", "Kart 21.3")]
        [InlineData("2015-07-15T1352", "2015-07-15T1352")]
        public void UnconvertedParametersAreShownAsGiven(string value, string shown)
        {
            var resolver = new IpmParamResolver(new Parameters { Value = value }, null);

            Assert.Equal(shown, resolver.Resolve("ProductVersion"));
        }
    }
}
