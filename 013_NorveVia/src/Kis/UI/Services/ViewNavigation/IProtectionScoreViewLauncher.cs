/*
 * Opens protection-score views: the category list, fulfillment, or configuration of a chosen
 * ProblemCategory.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;

namespace NorveVia.Kis.UI.Services.ViewNavigation;

public interface IProtectionScoreViewLauncher
{
    void ShowProtectionScoreCategories();
    void ShowProtectionScoreFulfillment();
    void ShowProtectionScoreCategoryConfiguration(ProblemCategory selectedCategory);
}
