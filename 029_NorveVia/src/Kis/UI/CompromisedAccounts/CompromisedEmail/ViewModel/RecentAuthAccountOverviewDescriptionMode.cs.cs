/*
 * Selects the Default or Critical description mode for a recent-auth account overview.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    public enum RecentAuthAccountOverviewDescriptionMode
    {
        Default,
        Critical
    }
}
