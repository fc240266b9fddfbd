/*
 * Predicates over FeatureState. IsFeatureCompleted counts a feature as done once it is configured,
 * ignored or not applicable; any other state leaves it open.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.Kis.UI.ProtectionScore.Services.Extensions
{
    public static class RecommendedFeatureStateExtensions
    {
        public static bool IsFeatureCompleted( this FeatureState state ) => state.IsFeatureConfigured() || state.IsFeatureIgnored() 
                                                                            || !state.IsFeatureAvailable();

        public static bool IsFeatureConfigured(this FeatureState state) => state == FeatureState.Configured;

        public static bool IsFeatureIgnored(this FeatureState state) => state == FeatureState.Ignored;

        /// <summary>
        /// Covers two states, so a feature under machine learning review counts as locked.
        /// </summary>
        public static bool IsFeatureLocked(this FeatureState state) => 
            state.In(FeatureState.Locked, FeatureState.MachineLearningReview);

        /// <summary>
        /// Only NotApplicable counts as unavailable, so locked states still count as available.
        /// </summary>
        public static bool IsFeatureAvailable(this FeatureState state) => state != FeatureState.NotApplicable;
    }
}
