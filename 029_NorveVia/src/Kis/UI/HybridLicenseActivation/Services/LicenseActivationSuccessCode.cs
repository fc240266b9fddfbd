/*
 * Success outcomes of license activation scenarios, with Unknown implicitly zero;
 * LicenseBecameAccountBased and TransformFreeTier share names with ActivationConsolidatedType
 * members.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Services;

public enum LicenseActivationSuccessCode
{
    Unknown,
    ActivationSuccessfullyCompleted,
    AddCodeToMyKSuccessfullyCompleted,
    ReplaceActiveLicenseSuccessfullyCompleted,
    RefreshActiveLicenseSuccessfullyCompleted,
    RegistrationCompleted,
    LicenseSuccessfullyDeleted,
    StartupScenarioActivationSuccessfullyCompleted,
    StartupScenarioTrialActivationSuccessfullyCompleted,
    StartupScenarioFreeActivationSuccessfullyCompleted,
    LicenseBecameAccountBased,
    TransformFreeTier,
    ActivateTrialFromSellScreen
}
