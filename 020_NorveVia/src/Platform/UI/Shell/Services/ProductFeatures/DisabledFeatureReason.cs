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
        Other,
        // The reason under which the protection settings list keeps a blocked component from opening its settings
        // (ProtectionComponentViewModel); no value given: the next free value.
        Monitoring
    }
}
