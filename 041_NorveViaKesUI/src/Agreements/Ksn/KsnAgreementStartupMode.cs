namespace NorveVia.Kes.UI.Agreements.Ksn;

/// <summary>
/// Why the cloud agreement screen is opened: KesKsnAgreementManager picks the agreement text by it.
/// </summary>
public enum KsnAgreementStartupMode
{
    FromSettings,
    FromStartup,
    OnPatchUpdateAccepted,
    OnRestartAfterPatchUpdate
}
