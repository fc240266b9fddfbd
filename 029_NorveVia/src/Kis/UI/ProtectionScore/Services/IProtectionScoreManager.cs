/*
 * Manages problem category selection, which is read back as descriptors or per feature; the change
 * event carries a descriptor array.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;


namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    public interface IProtectionScoreManager
    {
        event Action<CategoryDescriptor[]> SelectedCategoriesChanged;

        ProblemCategory[] SupportedCategories { get; }

        CategoryDescriptor[] GetSelectedCategories();

        /// <summary>
        /// Because of params, callers can list categories inline, and a call with no arguments
        /// passes an empty array.
        /// </summary>
        void SetSelectedCategories(params ProblemCategory[] selectedCategories);

        void PreinitializeCategory(ProblemCategory category);

        ProblemCategory[] GetSelectedCategoriesForFeature(ProductFeature featureId);
    }
}
