/*
 * The storage a criterion matches: any drive, or removable drives only.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public enum CriterionStorageType
    {
        Any,
        RemovableDrive
    }
}
