/*
 * Whether a checked phone number has leaks: LeaksYes or LeaksNo.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public enum CompromisedPhoneNumberLeaksStatus
    {
        LeaksYes,
        LeaksNo
    }
}
