/*
 * Five description modes; Loading is 0, the default value.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel
{
    public enum CheckBankCardOverviewDescriptionMode
    {
        Loading,
        Empty,
        Filled,
        FilledCritical,
        Error,
    }
}
