/*
 * Three leak groups; Bank is 0, the default value.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.ViewModel
{
    public enum LeakGroup
    {
        Bank,
        Personal,
        ActivityHistory
    }
}
