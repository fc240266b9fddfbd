/*
 * Carries the array of problem categories a feature affects for a confirmation request. The array
 * is stored as passed, with no null check or copy, and the class adds nothing else to
 * ConfirmationObject.
 */
using NorveVia.Kis.UI.Localization;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel.Parts
{
    public sealed class FeatureIgnoranceConfirmationRequestViewModel : ConfirmationObject
    {
        #region Constructors
        public FeatureIgnoranceConfirmationRequestViewModel(ProblemCategory[] affectedCategories)
        {
            CategoriesAffectedByFeature = affectedCategories;
        }
        #endregion

        #region Public properties
        public ProblemCategory[] CategoriesAffectedByFeature { get; }
        #endregion
    }
}
