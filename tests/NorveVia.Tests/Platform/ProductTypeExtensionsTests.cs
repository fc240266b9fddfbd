using System;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class ProductTypeExtensionsTests
    {
        [Fact]
        public void RankingPutsUnlistedTypesBelowListedOnesAndOnlySecurityIsSaas()
        {
            Assert.True(ProductType.DaldarioSecurity.IsBetterThan(ProductType.DaldarioInternetSecurity));
            Assert.False(ProductType.DaldarioFreeAntiVirus.IsBetterThan(ProductType.DaldarioInternetSecurity));
            Assert.True(ProductType.DaldarioFreeAntiVirus.IsBetterThan(ProductType.DaldarioEndpointSecurity));
            Assert.False(ProductType.DaldarioEndpointSecurity.IsBetterThan(ProductType.DaldarioAntiRansomwareTool));

            Assert.True(ProductType.DaldarioAntiRansomwareTool.IsKesBased());
            Assert.True(ProductType.DaldarioSecurity.IsSaas());
            Assert.False(ProductType.DaldarioInternetSecurity.IsSaas());
            Assert.Throws<ArgumentOutOfRangeException>(() => ProductType.Unknown.IsSaas());
        }
    }
}
