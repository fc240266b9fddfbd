namespace NorveVia.Kis.UI.Chat.Common;

/// <summary>
/// None means no confirmation is needed; the values number from zero.
/// </summary>
public enum ConfirmationType { None, CancelActivation, CancelAuthorization, CancelBrinenoAgreementForAccountBasedLicense, RemoveLicense, CancelOem, CancelTfu, CancelMigration, CancelByShareLink, CancelDowngradeTrialToFree,
    // Named by the mandatory-scenario confirmation (apply or exit; otherwise the default one): the next free values.
    ApplyOrExit, Default }

public enum ExitBehaviour { Default, Custom }
