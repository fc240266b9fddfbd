/*
 * Identifies each scam-protection feature kind, which a feature reports through
 * IAIScamProtectionFeature.FeatureType.
 */
namespace NorveVia.Kis.UI.AIScamProtection
{
    public enum ScamProtectionFeatureType
    {
        CompromisedAccountsChecker,
        SystemWatcher,
        SafeBrowsing,
        CompromisedPhoneNumberChecker,
        PasswordSafetyChecker,
        ElbezaProtectionExtensions
    }
}
