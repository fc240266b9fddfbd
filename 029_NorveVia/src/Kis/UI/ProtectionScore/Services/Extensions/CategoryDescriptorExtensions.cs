/*
 * Classifies a category from its feature states as totally unavailable (no feature available),
 * totally ignored (at least one feature available and every feature ignored or unavailable), or
 * completed (not totally ignored and every feature completed), and folds these into one
 * CategoryCompletionState.
 */
using System.Linq;
using NorveVia.Kis.UI.ProtectionScore.ViewModel.Enums;
using NorveVia.UI.Framework.Validation.Attributes;

namespace NorveVia.Kis.UI.ProtectionScore.Services.Extensions
{
    public static class CategoryDescriptorExtensions
    {
        [Pure]
        public static bool IsCategoryCompletedOrIgnored(this CategoryDescriptor category) => category.IsCategoryTotallyIgnored() || category.IsCategoryCompleted();

        [Pure]
        public static bool IsCategoryCompleted(this CategoryDescriptor category) => !category.IsCategoryTotallyIgnored() && category.FeaturesInfo.All(fi => fi.State.IsFeatureCompleted());

        [Pure]
        public static bool IsCategoryTotallyIgnored(this CategoryDescriptor category) => !category.IsCategoryTotallyUnavailable()
            && category.FeaturesInfo.All(fi => fi.State.IsFeatureIgnored() || !fi.State.IsFeatureAvailable());

        [Pure]
        public static bool IsCategoryTotallyUnavailable(this CategoryDescriptor category) => category.FeaturesInfo.All(fi => !fi.State.IsFeatureAvailable());

        [Pure]
        public static CategoryCompletionState GetCompletionState(this CategoryDescriptor category) => category.IsCategoryTotallyIgnored()
            ? CategoryCompletionState.AllFeaturesIgnored
            : category.IsCategoryCompleted()
                ? CategoryCompletionState.AllFeaturesCompleted
                : CategoryCompletionState.NotCompleted;
    }
}
