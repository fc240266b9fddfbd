/*
 * Comparison operators for criteria, covering equality, pattern and substring matches, and ordered
 * comparisons.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria
{
    public enum CompareOperation
    {
        Equal,
        NotEqual,
        Like,
        Contains,
        StartsWith,
        EndsWith,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual
    }
}
