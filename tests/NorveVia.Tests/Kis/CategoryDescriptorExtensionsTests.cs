using System;
using System.Linq;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Enums;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's protection-score rules: when a recommended feature counts as done, and whether a
    /// category of such features is completed, wholly ignored or still open.
    /// </summary>
    public class CategoryDescriptorExtensionsTests
    {
        private sealed class FeatureStateStub : IRecommendedFeatureState
        {
            public FeatureStateStub(FeatureState state) => State = state;
            public event Action<IRecommendedFeatureState> StateChanged { add { } remove { } }
            public void CompleteRecommendation() { }
            public void IgnoreRecommendation() { }
            public ProductFeature Feature => default;
            public FeatureState State { get; }
        }

        private static CategoryDescriptor Category(params FeatureState[] states) =>
            new() { FeaturesInfo = states.Select(s => (IRecommendedFeatureState)new FeatureStateStub(s)).ToArray() };

        [Theory]
        [InlineData(FeatureState.Configured, true)]
        [InlineData(FeatureState.Ignored, true)]
        [InlineData(FeatureState.NotApplicable, true)]
        [InlineData(FeatureState.NotCompleted, false)]
        [InlineData(FeatureState.Locked, false)]
        [InlineData(FeatureState.PromoMode, false)]
        public void AFeatureIsCompletedWhenConfiguredIgnoredOrUnsupported(FeatureState state, bool completed)
        {
            Assert.Equal(completed, state.IsFeatureCompleted());
        }

        [Theory]
        [InlineData(FeatureState.Locked, true)]
        [InlineData(FeatureState.MachineLearningReview, true)]
        [InlineData(FeatureState.NotLicensed, false)]
        public void MachineLearningReviewCountsAsLocked(FeatureState state, bool locked)
        {
            Assert.Equal(locked, state.IsFeatureLocked());
        }

        [Theory]
        [InlineData(new[] { FeatureState.Configured, FeatureState.Ignored }, CategoryCompletionState.AllFeaturesCompleted)]
        [InlineData(new[] { FeatureState.Ignored, FeatureState.NotApplicable }, CategoryCompletionState.AllFeaturesIgnored)]
        [InlineData(new[] { FeatureState.NotApplicable }, CategoryCompletionState.AllFeaturesCompleted)]
        [InlineData(new[] { FeatureState.Configured, FeatureState.Locked }, CategoryCompletionState.NotCompleted)]
        [InlineData(new[] { FeatureState.Ignored, FeatureState.NotCompleted }, CategoryCompletionState.NotCompleted)]
        public void CategoryCompletion_IgnoredWinsOverCompleted_AndAnUnavailableCategoryIsNotIgnored(FeatureState[] states, CategoryCompletionState expected)
        {
            var category = Category(states);

            Assert.Equal(expected, category.GetCompletionState());
            Assert.Equal(expected != CategoryCompletionState.NotCompleted, category.IsCategoryCompletedOrIgnored());
        }

        [Fact]
        public void AWhollyIgnoredCategoryIsNotReportedCompleted()
        {
            var category = Category(FeatureState.Ignored, FeatureState.Ignored);

            Assert.True(category.IsCategoryTotallyIgnored());
            Assert.False(category.IsCategoryCompleted());
        }
    }
}
