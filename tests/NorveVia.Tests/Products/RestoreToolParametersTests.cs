using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Pure.RestoreTool.Environment;
using NorveVia.Pure.RestoreTool.Services;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// The link and IPM parameters of the restore tool: the parametrization service over the
    /// tool's own resolver, as the container registers them.
    /// </summary>
    public class RestoreToolParametersTests
    {
        private sealed class FakeEnvironment : IEnvironment
        {
            public string ExpandEnvironmentString(string stringForExpand) =>
                stringForExpand == "%Localization%" ? "de-DE" : stringForExpand;
        }

        [Theory]
        [InlineData("ProductTier", "restoretool")]
        [InlineData("os", "win")]
        [InlineData("Localization", "de-DE")]
        [InlineData("ApplicationType", "restoretool_win")]
        [InlineData("Unknown", "")]
        public void ServiceAnswersTierAndOsItselfAndAsksTheResolverForTheRest(string name, string expected)
        {
            var service = new ParametrizationService(new ParamResolver(new RestoreToolEnvironment(new FakeEnvironment())));

            Assert.Equal(expected, service.Resolve(name));
        }

        [Fact]
        public void UrlParametersAreNeverResolved()
        {
            var resolver = new ParamResolver(new RestoreToolEnvironment(new FakeEnvironment()));
            var value = "kept";

            Assert.NotEqual(ResultCode.sOk, resolver.ResolveUrlParameter("Localization", ref value));
            Assert.Equal("kept", value);
        }
    }
}
