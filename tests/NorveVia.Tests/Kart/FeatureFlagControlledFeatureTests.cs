extern alias kart;
using System.Reflection;
using kart::NorveVia.Kart.UI.Services.Features;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// A Kart feature under its feature flag: a flag that answers false blocks it, a flag that answers
    /// true or is unknown leaves the wrapped feature's answers.
    /// </summary>
    public class FeatureFlagControlledFeatureTests
    {
        private sealed class Flag : IFeatureFlagProvider
        {
            public bool? Answer;

            public bool? IsAvailable(FeatureId featureId) => Answer;
        }

        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, true, false)]
        [InlineData(null, true, false)]
        public void OnlyAFlagThatAnswersFalseBlocksTheFeature(bool? flag, bool available, bool blockedByFlag)
        {
            var inner = DispatchProxy.Create<IProductFeature, FakeProxy>();
            ((FakeProxy)(object)inner).Values["IsAvailable"] = true;
            ((FakeProxy)(object)inner).Values["IsVisible"] = true;

            var feature = new FeatureFlagControlledFeature(FeatureId.MalwareScan, inner, new Flag { Answer = flag });

            Assert.Equal(available, feature.IsAvailable);
            Assert.Equal(blockedByFlag, feature.IsBlockedByFeatureFlag);
            Assert.True(feature.IsVisible);
        }
    }
}
