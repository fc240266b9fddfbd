/*
 * The states of a phone-number check view: Loading, Filled, Error or Cancel.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public enum PhoneNumberCheckState
    {
        Loading,
        Filled,
        Error,
        Cancel
    }
}
