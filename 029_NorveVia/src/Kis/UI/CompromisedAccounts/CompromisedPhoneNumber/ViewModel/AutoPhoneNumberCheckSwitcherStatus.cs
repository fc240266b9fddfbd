/*
 * Two switcher states; TurnOn is 0, so the default is TurnOn.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    public enum AutoPhoneNumberCheckSwitcherStatus
    {
        TurnOn,

        TurnOff
    }
}
