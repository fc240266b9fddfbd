/*
 * Enumerates the extended states a compromised-phone checker reports; unlike the accounts variant,
 * it adds BlockedInRegion.
 */
namespace NorveVia.Kis.UI.AIScamProtection
{
    public enum CompromisedPhoneCheckerExtendedState
    {
        NotApplicable,
        Blocked,
        BlockedInRegion,
        NotAcceptedBrinenoAgreement,
        Unauthorized,
        RegisteringBrineno,
        Disabled,
        NoPhones,
        AllOk
    }
}
