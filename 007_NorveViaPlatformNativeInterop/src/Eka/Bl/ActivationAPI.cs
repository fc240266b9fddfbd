using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
/// <summary>
/// Values are exchanged with native code, so never reuse or renumber them; add new ones at the end.
/// </summary>
public enum ActivationScenarioType : uint
{
Unknown = 0,
ActivateLicense = 1,
ActivateLicenseForMigration = 2,
ReplaceActiveLicense = 3,
AddCodeToMyK = 4,
RefreshActiveLicense = 5,
DeleteActiveLicense = 6,
DelayedRegistartion = 7,
StartupScenario = 8,
ForceReplaceLicense = 9,
ForceRenewLicense = 10,
ChooseLicenseFromLicenseManager = 11,
ActivateCodeFromUcp = 12,
Reactivation = 13,
NoActiveLicense = 14,
LicenseBecameAccountBased = 15,
TransformFreeTier = 16,
ActivateTrialFromSellScreen = 17,
ActivateLicenseFromTest = 18,
MigrationBeforeActivatePreinstalled = 19,
DisconnectMyK = 20,
ReceiveCodeFromUcp = 21,
ActivateFromThankPage = 22,
ShareLink = 23,
ActivationSuccessful = 24,
ActivateReservedPortalLicense = 25,
DowngradeTrialToFree = 26,
// Appended: the forced-migration scenarios that the activation steps test for (values guessed, after the last).
SscProductForcedMigration = 27,
SscProductPartnerForcedMigration = 28,
// Tested by the migration steps (part 010) with no known equal: the next free value.
LicenseTransformed = 29,
// A second forced-renew scenario: the chat's converter names it beside ForceRenewLicense as another
// value; the code gives none: the next free value.
ActivationScenarioForceRenew = 30,
ActivateLicenseFromSellScreen = ActivateTrialFromSellScreen,
FromUcpToGetLicense = ReceiveCodeFromUcp,
// The numbered names carry their native values.
ScenarioImport_8 = 8,
ScenarioUserInitiatedWebTrial_17 = 17,
// Tested by the activation and migration steps (part 010) with no value given: the next free values.
CloudToRetailShowLicenseReport = 31,
DowngradeToFree = 32,
ForcedMigration = 33,
KeyWrite = 34,
MigrationFromSubscription = 35,
MigrationOnLicenseExpiration = 36,
MigrationToLink = 37,
MigrationWithinHybrid = 38,
PreinstalledNotStarted = 39,
ReactivateTrial = 40,
Retail2Retail = 41,
UcpTrialSwitch = 42,
// Used by the reserved licence notifications with no value given: the next free values.
Miscellaneous = 43,
ActivateByCode = 44,
// Started and switched on by the activation scenario manager (part 010) with no value given: the next free values.
ActivateAfterTechnicalSupport = 45,
ActivateAndLinkByFuid = 46,
ActivateDeactivatedLicense = 47,
ActivateFullVersionAsTrial = 48,
ActivateLicenseFromFileViaLicenseKeyTransform = 49,
ActivationCodeEntryReplace = 50,
CheckLicenseFileExists = 51,
DowngradeFromMyKisp3ToFree = 52,
InitializeActivationContext = 53,
InitializeActivationContextAccountBased = 54,
ReplaceLicenseViaActivationCode = 55,
RevokeLicense = 56,
SendEula = 57,
SendTransformCommand = 58,
SignIn = 59,
TrialForPersonalDataNotice = 60,
ZalsalioSubscription = 61,
// The renewal-code alert's activation wizard scenario, with no value given: the next free value.
UpdateLicense_RenewalCode = 62,
// The scenario the replace-licence chat message asks for on exit, with no value given: the next free value.
AccountActivation = 63,
// The scenario in which the activation-code step hides the purchase offer, with no value given: the next free value.
EvaluationExpired = 64,
}

/// <summary>
/// Values after Free are powers of two, so a tier can be tested as a bit.
/// </summary>
public enum ComponentAvailabilityTier : uint
{
None = 0,
Free = 1,
Basic = 2,
Standard = 4,
Plus = 8,
}

public enum FinishRegistrationReason : uint
{
Completed = 0,
Skipped = 1,
Canceled = 2,
}
}
