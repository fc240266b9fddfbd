/*
 * Protection score completion: not completed, or either the selected or all available categories
 * are completed or ignored.
 */
namespace NorveVia.Kis.UI.ProtectionScore.ViewModel.Enums
{
    public enum ProtectionScoreCompletionState
    {
        NotCompleted,
        SelectedCategoriesCompleted,
        SelectedCategoriesIgnored,
        AllAvailableCategoriesCompleted,
        AllAvailableCategoriesIgnored
    }
}
