namespace NorveVia.Platform.UI.Shell.MainWindow.Services;

/// <summary>
/// Contains reasons for why a feature is disabled.
/// </summary>
public enum DisabledFeatureReason
{
    /// <summary>
    /// Default zero value, so an unset or default reason reads as not disabled.
    /// </summary>
    None,
    DowngradeMode,
    LimitedFunctionality,
    NoFeatures,
    AdvertisingOnlyFeature,
    LimitedUpdaterLevel,
    NotAvailableWithLicenseTier,
    BlockedBySecurityCenter
}
