namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
    /// <summary>
    /// Main reason a feature is disabled. None is the default value and means the feature is not
    /// disabled.
    /// </summary>
    public enum DisabledFeatureReason
    {
        None,
        DowngradeMode,
        LimitedFunctionality,
        NoFeatures,
        AdvertisingOnlyFeature,
        LimitedUpdaterLevel,
        NotAvailableWithLicenseTier,
        BlockedBySecurityCenter,
        Other
    }
}
