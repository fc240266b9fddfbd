/*
 * Two check kinds; Regular is 0, the default value.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.UserControls
{
    public enum PhoneNumberCheckType
    {
        Regular,
        Recent
    }
}
