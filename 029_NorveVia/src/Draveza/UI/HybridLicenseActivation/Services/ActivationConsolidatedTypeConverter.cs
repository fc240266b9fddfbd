/*
 * Converts the interop activation scenario, together with a startup scenario, into the UI's single
 * consolidated activation type, and then converts that consolidated type into the chat scenario
 * enum. The two methods are meant to be chained. Every value the first method can return has an
 * arm in the second, so a value that gets through the first never makes the second throw. Both
 * methods are pure switch expressions that share no state. Both throw UnexpectedValueException for
 * any input without an arm instead of falling back to a default.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services;

/// <summary>
/// The class keeps no fields, so the order of calls does not matter. Because each switch ends in a
/// throwing discard arm, a member newly added to any of the source enums needs its own arm here, or
/// that value will throw at run time.
/// </summary>
public static class ActivationConsolidatedTypeConverter
{
    /// <summary>
    /// Only ActivationScenarioType.StartupScenario reads startupScenarioType, and for every other
    /// value the second argument is ignored. The startup arm folds the pair into one flat value:
    /// (StartupScenario, Trial) gives TrialStartupScenario, while (StartupScenario, an unlisted
    /// startup value) throws with the startup value rather than the activation one.
    /// ActivationScenarioForceRenew and ForceRenewLicense both yield ForceRenewLicense, so the
    /// result cannot be mapped back to a single interop value for them. Unknown passes through as
    /// Unknown instead of throwing.
    /// </summary>
    public static ActivationConsolidatedType ConvertToActivationConsolidatedType(ActivationScenarioType activationScenarioType, StartupScenarioType startupScenarioType)
    {
        // Disallow adding new cases in this switch, use a new enum like ActivationConsolidatedType instead where possible.
        // This mess is needed due to interop's ActivationScenarioType being used both for Startup and Activation scenarios.
        return activationScenarioType switch
        {
            ActivationScenarioType.Unknown => ActivationConsolidatedType.Unknown,
            ActivationScenarioType.ActivateLicense => ActivationConsolidatedType.ActivateLicense,
            ActivationScenarioType.ActivateLicenseForMigration => ActivationConsolidatedType.ActivateLicenseForMigration,
            ActivationScenarioType.DisconnectMyK => ActivationConsolidatedType.DisconnectMyK,
            ActivationScenarioType.ReplaceActiveLicense => ActivationConsolidatedType.ReplaceActiveLicense,
            ActivationScenarioType.AddCodeToMyK => ActivationConsolidatedType.AddCodeToMyK,
            ActivationScenarioType.RefreshActiveLicense => ActivationConsolidatedType.RefreshActiveLicense,
            ActivationScenarioType.ActivateCodeFromUcp => ActivationConsolidatedType.ActivateCodeFromUcp,
            ActivationScenarioType.DeleteActiveLicense => ActivationConsolidatedType.DeleteActiveLicense,
            ActivationScenarioType.DelayedRegistartion => ActivationConsolidatedType.DelayedRegistration,
            ActivationScenarioType.ForceReplaceLicense => ActivationConsolidatedType.ForceReplaceLicense,
            ActivationScenarioType.ActivationScenarioForceRenew or ActivationScenarioType.ForceRenewLicense => ActivationConsolidatedType.ForceRenewLicense,
            ActivationScenarioType.NoActiveLicense => ActivationConsolidatedType.NoActiveLicense,
            ActivationScenarioType.ChooseLicenseFromLicenseManager => ActivationConsolidatedType.ChooseLicenseFromLicenseManager,
            ActivationScenarioType.LicenseBecameAccountBased => ActivationConsolidatedType.LicenseBecameAccountBased,
            ActivationScenarioType.TransformFreeTier => ActivationConsolidatedType.TransformFreeTier,
            ActivationScenarioType.StartupScenario => startupScenarioType switch
            {
                StartupScenarioType.Existing => ActivationConsolidatedType.ExistingStartupScenario,
                StartupScenarioType.Anonymous => ActivationConsolidatedType.AnonymousStartupScenario,
                StartupScenarioType.Authorized => ActivationConsolidatedType.AuthorizedStartupScenario,
                StartupScenarioType.Free => ActivationConsolidatedType.FreeStartupScenario,
                StartupScenarioType.Trial => ActivationConsolidatedType.TrialStartupScenario,
                StartupScenarioType.TrialOptOut => ActivationConsolidatedType.TrialOptOutStartupScenario,
                StartupScenarioType.ShareLink => ActivationConsolidatedType.ShareLinkStartupScenario,
                _ => throw new UnexpectedValueException(startupScenarioType)
            },
            ActivationScenarioType.ActivateLicenseFromSellScreen => ActivationConsolidatedType.ActivateLicenseFromSellScreen,
            ActivationScenarioType.ActivateLicenseFromTest => ActivationConsolidatedType.ActivateLicenseFromTest,
            ActivationScenarioType.MigrationBeforeActivatePreinstalled => ActivationConsolidatedType.MigrationBeforeActivatePreinstalled,
            ActivationScenarioType.FromUcpToGetLicense => ActivationConsolidatedType.ReceiveCodeFromUcp,
            ActivationScenarioType.ActivateFromThankPage => ActivationConsolidatedType.ActivateFromThankPage,
            ActivationScenarioType.ShareLink => ActivationConsolidatedType.ShareLink,
            ActivationScenarioType.ActivationSuccessful => ActivationConsolidatedType.ActivationSuccessful,
            ActivationScenarioType.ActivateReservedPortalLicense => ActivationConsolidatedType.ActivateReservedPortalLicense,
            ActivationScenarioType.DowngradeTrialToFree => ActivationConsolidatedType.DowngradeTrialToFree,
            _ => throw new UnexpectedValueException(activationScenarioType)
        };
    }

    /// <summary>
    /// Maps each consolidated type to the chat scenario of the same name, except for two startup
    /// arms. ExistingStartupScenario becomes SignInStartupScenario, and AnonymousStartupScenario
    /// becomes ActivationCodeStartupScenario. Worked chain: (StartupScenario, Anonymous) gives
    /// AnonymousStartupScenario in the first method, then ActivationCodeStartupScenario here.
    /// </summary>
    public static ChatScenarioType ConvertToChatScenarioType(ActivationConsolidatedType activationConsolidatedType)
    {
        // LicenseTypeChangedToSubscription has an arm here even though
        // ConvertToActivationConsolidatedType never returns it, so this switch covers at least one
        // value the first converter cannot produce. A value without an arm throws
        // UnexpectedValueException carrying the consolidated value, so a new consolidated member
        // fails loudly instead of landing on some unrelated chat scenario.
        return activationConsolidatedType switch
        {
            ActivationConsolidatedType.Unknown => ChatScenarioType.Unknown,
            ActivationConsolidatedType.ActivateLicense => ChatScenarioType.ActivateLicense,
            ActivationConsolidatedType.ActivateLicenseForMigration => ChatScenarioType.ActivateLicenseForMigration,
            ActivationConsolidatedType.DisconnectMyK => ChatScenarioType.DisconnectMyK,
            ActivationConsolidatedType.ReplaceActiveLicense => ChatScenarioType.ReplaceActiveLicense,
            ActivationConsolidatedType.ActivateCodeFromUcp => ChatScenarioType.ActivateCodeFromUcp,
            ActivationConsolidatedType.AddCodeToMyK => ChatScenarioType.AddCodeToMyK,
            ActivationConsolidatedType.RefreshActiveLicense => ChatScenarioType.RefreshActiveLicense,
            ActivationConsolidatedType.DeleteActiveLicense => ChatScenarioType.DeleteActiveLicense,
            ActivationConsolidatedType.DelayedRegistration => ChatScenarioType.DelayedRegistration,
            ActivationConsolidatedType.ExistingStartupScenario => ChatScenarioType.SignInStartupScenario,
            ActivationConsolidatedType.AnonymousStartupScenario => ChatScenarioType.ActivationCodeStartupScenario,
            ActivationConsolidatedType.AuthorizedStartupScenario => ChatScenarioType.AuthorizedStartupScenario,
            ActivationConsolidatedType.FreeStartupScenario => ChatScenarioType.FreeStartupScenario,
            ActivationConsolidatedType.TrialStartupScenario => ChatScenarioType.TrialStartupScenario,
            ActivationConsolidatedType.ForceReplaceLicense => ChatScenarioType.ForceReplaceLicense,
            ActivationConsolidatedType.ForceRenewLicense => ChatScenarioType.ForceRenewLicense,
            ActivationConsolidatedType.NoActiveLicense => ChatScenarioType.NoActiveLicense,
            ActivationConsolidatedType.ChooseLicenseFromLicenseManager => ChatScenarioType.ChooseLicenseFromLicenseManager,
            ActivationConsolidatedType.LicenseBecameAccountBased => ChatScenarioType.LicenseBecameAccountBased,
            ActivationConsolidatedType.TransformFreeTier => ChatScenarioType.TransformFreeTier,
            ActivationConsolidatedType.ActivateLicenseFromSellScreen => ChatScenarioType.ActivateLicenseFromSellScreen,
            ActivationConsolidatedType.ActivateLicenseFromTest => ChatScenarioType.ActivateLicenseFromTest,
            ActivationConsolidatedType.LicenseTypeChangedToSubscription => ChatScenarioType.LicenseTypeChangedToSubscription,
            ActivationConsolidatedType.MigrationBeforeActivatePreinstalled => ChatScenarioType.MigrationBeforeActivatePreinstalled,
            ActivationConsolidatedType.TrialOptOutStartupScenario => ChatScenarioType.TrialOptOutStartupScenario,
            ActivationConsolidatedType.ReceiveCodeFromUcp => ChatScenarioType.ReceiveCodeFromUcp,
            ActivationConsolidatedType.ActivateFromThankPage => ChatScenarioType.ActivateFromThankPage,
            ActivationConsolidatedType.ShareLink => ChatScenarioType.ShareLink,
            ActivationConsolidatedType.ShareLinkStartupScenario => ChatScenarioType.ShareLinkStartupScenario,
            ActivationConsolidatedType.ActivationSuccessful => ChatScenarioType.ActivationSuccessful,
            ActivationConsolidatedType.ActivateReservedPortalLicense => ChatScenarioType.ActivateReservedPortalLicense,
            ActivationConsolidatedType.DowngradeTrialToFree => ChatScenarioType.DowngradeTrialToFree,
            _ => throw new UnexpectedValueException(activationConsolidatedType)
        };
    }
}
