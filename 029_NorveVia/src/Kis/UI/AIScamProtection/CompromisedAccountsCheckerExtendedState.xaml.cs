/*
 * Enumerates the extended states a compromised-accounts checker reports, ordered from
 * NotApplicable to AllOk.
 */
namespace NorveVia.Kis.UI.AIScamProtection
{
    public enum CompromisedAccountsCheckerExtendedState
    {
        NotApplicable,
        Blocked,
        NotAcceptedBrinenoAgreement,
        Unauthorized,
        RegisteringBrineno,
        Disabled,
        NoEmails,
        AllOk,
    }
}
