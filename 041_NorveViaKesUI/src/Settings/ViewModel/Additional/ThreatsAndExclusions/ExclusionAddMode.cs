/*
 * Whether an exclusion edit adds a category, a new exclusion, or an existing one.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public enum ExclusionAddMode
    {
        NewCategory,
        NewExclusion,
        ExistingExclusion
    }
}
