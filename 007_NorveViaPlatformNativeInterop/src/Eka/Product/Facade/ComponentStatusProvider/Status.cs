namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider
{
    /// <summary>
    /// Status of a product component, as ComponentStatus carries it. The members are those that the
    /// callers name (the feature, protection component and status bar views); their native values are not
    /// given by the code, so they follow in declaration order from 0 (uint, as the other native enums).
    /// </summary>
    public enum Status : uint
    {
        Unknown,
        Enabled,
        Disabled,
        Blocked,
        Initializing,
        Available,
        Running,
        Delayed,
        Stopped,
        Malfunction,
        NotApplicable,
        Insufficient,
        AccessDenied,
        NoLicense,
        RequiredForEnable,
        OnlyAvailable,
        DisabledBLRequired,
        DisabledByLicenseExpired,
        DisabledByLicenseExhausted,
        DisabledByLicenseNotSet,
        DisabledByLicenseViolation,
        DisabledByWebSecurity,
        DisabledUnavailable,
        SRR_ENABLED,
        SRR_DISABLED,
        SRR_OUTOFDATE,
        Floppy,
        HardDisk,
        Uploading,
        BlockedByConfiguration,
    }
}
