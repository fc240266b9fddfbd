namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    /// <summary>
    /// Which audit record a SystemAuditReportKes was built from (SystemAuditProviderKes sets it).
    /// Members in the order the provider names them; rows read through FromBase keep the default.
    /// </summary>
    public enum ReportType
    {
        KsnAccessibility,
        DeviceGuardIsEnabled,
        LicensingDaysGraceExp,
        ProfileEvent,
        ScanProfileSettingsEvent,
        LicensingDaysExp,
        LicensingDaysRem,
        LicensingProdState,
        LicensingSubsExpDate,
        LicensingVerdict,
        NetActivity,
        BrokenConnection,
        TrafficProcessingBrokenConnection,
        InvalidSslCertificate,
        IncompatibleWebsiteExcluded,
        SelfDefence,
        Authorization,
        RestoringFromBackup,
        Quarantine,
        PreviousProductUninstallationFailed,
        WiFiControlRestrictedByOS,
        KsvlaProfile,
        TokenAccess,
        LegacySslProtocolBlocked,
        SvmConnectionStatus,
        ViisConnectionStatus,
        VirtualMachineImageStatus,
        SvmLicenseType
    }
}
