/*
 * Five description modes; Loading is 0, the default, and Error is 4.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    public enum RegularCheckAccountOverviewDescriptionMode
    {
        Loading,
        Empty,
        Filled,
        FilledCritical,
        Error,
    }
}
