using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's protection score opens the screen of a recommended feature: a listed feature is found
    /// even where its screen is Unknown, and only an unlisted one is not found.
    /// </summary>
    public class ProtectionScoreProductFeatureToFeatureIdConverterTests
    {
        [Theory]
        [InlineData(ProductFeature.PerformanceTab, true, FeatureId.Unknown)]
        [InlineData(ProductFeature.FileShredder, false, FeatureId.Unknown)]
        public void AFeatureIsFoundOnlyWhereItIsListed(ProductFeature feature, bool found, FeatureId expected)
        {
            Assert.Equal(found, ProtectionScoreProductFeatureToFeatureIdConverter.TryGetFeatureId(feature, out var featureId));
            Assert.Equal(expected, featureId);
        }
    }
}
