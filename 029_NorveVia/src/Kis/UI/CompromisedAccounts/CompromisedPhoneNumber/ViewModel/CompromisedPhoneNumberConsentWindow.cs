/*
 * Two consent window values; Accept is 0 and Shown is 1.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public enum CompromisedPhoneNumberConsentWindow
    {
        Accept,

        Shown
    }
}
