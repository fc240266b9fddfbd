/*
 * Where an application control criterion comes from, such as a category, a directory or a custom
 * entry.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    public enum CriterionSource
    {
        AppFromWorking,
        KLCategory,
        Custom,
        FileStorage,
        Directory,
    }
}
