namespace NorveVia.Kis.UI.Chat.Common;

/// <summary>
/// None means no confirmation is needed; the values number from zero.
/// </summary>
public enum ConfirmationType { None, CancelActivation, CancelAuthorization, CancelBrinenoAgreementForAccountBasedLicense, RemoveLicense, CancelOem, CancelTfu, CancelMigration, CancelByShareLink, CancelDowngradeTrialToFree }

public enum ExitBehaviour { Default, Custom }
