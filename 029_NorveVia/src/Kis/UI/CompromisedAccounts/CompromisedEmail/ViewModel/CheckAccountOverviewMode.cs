/*
 * Three overview modes; Empty is 0, the default value.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    public enum CheckAccountOverviewMode
    {
        Empty,
        Filled,
        FilledCritical
    }
}
