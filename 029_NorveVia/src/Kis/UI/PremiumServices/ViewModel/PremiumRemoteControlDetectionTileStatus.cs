namespace NorveVia.Kis.UI.PremiumServices.ViewModel;

/// <summary>
/// Display status of the remote control detection tile.
/// </summary>
public enum PremiumRemoteControlDetectionTileStatus
{
    EnabledAndClear,
    EnabledAndAppsFound,
    ApplicationControlIsTurnedOff,
    Disabled,
    LicenseExpired,
    NotAvailable,
    // Appended (next free value): a blocked tile that is not visible.
    Undefined
}
