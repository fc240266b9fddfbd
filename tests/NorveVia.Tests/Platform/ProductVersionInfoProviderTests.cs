using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Common;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;
using ProductInfoProvider = NorveVia.Platform.NativeInterop.Eka.Ksde.IProductInfoProvider;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// The product's name and version as the shell reports them: description by type and release
    /// status (from the installer's environment), short names and their reading back.
    /// </summary>
    public class ProductVersionInfoProviderTests
    {
        private sealed class Environment : IEnvironment
        {
            public readonly Dictionary<string, string> Variables = new Dictionary<string, string>();

            public string ExpandEnvironmentString(string stringForExpand) =>
                Variables.TryGetValue(stringForExpand.Trim('%'), out var value) ? value : stringForExpand;
        }

        static ProductVersionInfoProviderTests()
        {
            // The native side fills its constants at load; the shell's Constants read this one.
            NativeConstants.CurrentProductVersion ??= new Version(21, 20);
        }

        private static ProductVersionInfoProvider Create(ProductType type, params (string Name, string Value)[] variables)
        {
            var environment = new Environment();
            foreach (var (name, value) in variables)
                environment.Variables[name] = value;
            return new ProductVersionInfoProvider(type, new ProductEnvironment(environment, type), new Lazy<ProductInfoProvider>(() => null));
        }

        [Theory]
        [InlineData(ProductType.DaldarioInternetSecurity, "release", ProductTypeDescription.DaldarioInternetSecurity)]
        [InlineData(ProductType.DaldarioInternetSecurity, "beta", ProductTypeDescription.DaldarioInternetSecurityBeta)]
        [InlineData(ProductType.DaldarioSecurityForPartners, "release", ProductTypeDescription.DaldarioEndpointSecurity)]
        [InlineData(ProductType.DaldarioSecurityForPartners, "beta", ProductTypeDescription.DaldarioEndpointSecurityBeta)]
        [InlineData(ProductType.DaldarioAntiRansomwareTool, "release", ProductTypeDescription.Unknown)]
        public void TheDescriptionFollowsTheTypeAndTheReleaseStatus(ProductType type, string status, ProductTypeDescription expected)
        {
            Assert.Equal(expected, Create(type, ("ProductStatus", status)).ProductTypeDescription);
        }

        [Fact]
        public void WithoutAStatusTheProductCountsAsReleased()
        {
            Assert.True(Create(ProductType.DaldarioAntiVirus).IsRelease);
        }

        [Theory]
        [InlineData("21.3.10.391", null, "21.3.10.391")]
        [InlineData("21.3.10.391", "21.3", "21.3")]
        public void TheDisplayVersionFallsBackToTheVersion(string version, string displayVersion, string expected)
        {
            var variables = displayVersion == null
                ? new[] { ("ProductVersion", version) }
                : new[] { ("ProductVersion", version), ("ProductDisplayVersion", displayVersion) };

            Assert.Equal(expected, Create(ProductType.DaldarioAntiVirus, variables).ProductDisplayVersion);
        }

        [Theory]
        [InlineData(ProductType.DaldarioInternetSecurity, "kis", "kis")]
        [InlineData(ProductType.DaldarioSmallOfficeSecurityForFileServer, "ksosfs", "zennonix")]
        [InlineData(ProductType.DaldarioSecurity, "saas", "saas")]
        public void ShortNamesAndGroupsAreReadBackWhateverTheirCase(ProductType type, string shortName, string group)
        {
            var provider = Create(type);

            Assert.Equal(shortName, provider.ProductTypeShortString);
            Assert.Equal(group, provider.ProductGroupShortString);
            Assert.Equal(type, ProductVersionInfoProvider.GetProductTypeFromShortString(shortName.ToUpperInvariant()));
        }

        [Fact]
        public void AnUnknownShortNameGivesNoProductType()
        {
            Assert.Equal((ProductType)int.MaxValue, ProductVersionInfoProvider.GetProductTypeFromShortString("other"));
            Assert.Equal(string.Empty, ProductVersionInfoProvider.GetProductTypeShortString(ProductType.Home));
        }
    }
}
