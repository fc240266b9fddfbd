/*
 * Lists the five kinds of forced license migration, from connected renewal to account-based
 * licenses.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
    public enum ForcedMigrationType
    {
        RenewConnected,
        Replace,
        TrialDowngradedToFree,
        MigrationBeforeActivatePreinstalled,
        LicenseBecameAccountBased
    }
}
