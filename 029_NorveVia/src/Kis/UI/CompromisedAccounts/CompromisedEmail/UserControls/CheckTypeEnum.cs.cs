/*
 * The two kinds of compromised-email check: Regular and Recent.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.UserControls
{
    public enum CheckType
    {
        Regular,
        Recent
    }
}
