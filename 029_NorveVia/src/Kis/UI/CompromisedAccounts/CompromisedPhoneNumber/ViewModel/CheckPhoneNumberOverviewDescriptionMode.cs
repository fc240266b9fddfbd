/*
 * Five description modes; Loading is 0, the default, and Error is 4.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public enum CheckPhoneNumberOverviewDescriptionMode
    {
        Loading,
        Empty,
        Filled,
        FilledCritical,
        Error,
    }
}
