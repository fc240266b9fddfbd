using System;
using System.Linq;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// 020's FeatureMap: every FeatureId value has its own business-logic id for a Kes-based product
    /// and for a Kis one, some of them product-dependent; the reverse lookup ignores case and answers Unknown
    /// for an id that nothing maps.
    /// </summary>
    public class FeatureMapTests
    {
        [Fact]
        public void GetBlFeatureIds_MapsEveryFeature_WithTheProductDependentIds()
        {
            var kes = FeatureMap.GetBlFeatureIds(ProductType.DaldarioEndpointSecurity).ToList();
            var kis = FeatureMap.GetBlFeatureIds(ProductType.DaldarioInternetSecurity).ToList();

            Assert.Contains("AdBlocker", kes);
            Assert.DoesNotContain("AntiBannerTask", kes);
            Assert.Contains("AntiBannerTask", kis);
            Assert.DoesNotContain("AdBlocker", kis);
            Assert.Equal(Enum.GetValues<FeatureId>().Length, kis.Count);
        }

        [Fact]
        public void TryGetFeatureIdByBlId_IgnoresCase_AndAnswersUnknownForAnUnmappedId()
        {
            Assert.True(FeatureMap.TryGetFeatureIdByBlId(ProductType.DaldarioInternetSecurity, "ANTIPHISHING", out var featureId));
            Assert.Equal(FeatureId.AntiPhishing, featureId);

            Assert.False(FeatureMap.TryGetFeatureIdByBlId(ProductType.DaldarioInternetSecurity, "NoSuchComponent", out featureId));
            Assert.Equal(FeatureId.Unknown, featureId);
        }
    }
}
