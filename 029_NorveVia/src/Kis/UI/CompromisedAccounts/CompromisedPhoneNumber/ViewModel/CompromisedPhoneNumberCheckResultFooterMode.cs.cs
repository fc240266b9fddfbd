/*
 * Five footer modes for a phone-number check result, from regular-check states to an exceeded
 * limit.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public enum CompromisedPhoneNumberCheckResultFooterMode
    {
        RegularCheck,
        RegularCheckJustEnabled,
        RegularCheckDisabled,
        RecentAuth,
        LimitExceeded
    }
}
