/*
 * Enumerates the localization files that report code can name. Each member carries a LocFile
 * attribute that gives the file's name. Callers pass a member, as LocalizedAntiBannerEvent does
 * with DetailedReportsAntiBannerFile, and the attribute maps that member to the file whose keys
 * are read. The file name comes from the attribute, not from the member name, so members such as
 * KicsForNetworks can drop the File suffix and still resolve.
 */
using NorveVia.UI.Core.Localization;

namespace NorveVia.UI.Platform.Reports.Model.Common
{
    /// <summary>
    /// Members have no explicit values, so each takes its declaration position starting at 0.
    /// Inserting or reordering a member shifts the numbers of every member after it. This matters
    /// wherever the numeric value is stored or compared rather than the member itself.
    /// </summary>
    public enum ReportLocFiles
    {
        [LocFile("DetailedReportsUpdater")]
        DetailedReportsUpdaterFile,

        [LocFile("Reports_system_error")]
        SystemErrorLocalizationFile,

        [LocFile("SecureDesktop")]
        SecureDesktopLocalizationFile,

        /// <summary>
        /// LocalizedAntiBannerGroup passes this same file name as a plain string instead of going
        /// through this member, so a rename must change both places.
        /// </summary>
        [LocFile("Reports_event_id")]
        EventIdLocalizationFile,

        [LocFile("Reports_task_id")]
        TaskIdLocalizationFile,

        [LocFile("Reports_user_origin")]
        UserOriginLocalizationFile,

        [LocFile("Reports_verdict")]
        VerdictLocalizationFile,

        [LocFile("Reports_detect_type")]
        DetectTypeLocalizationFile,

        [LocFile("Reports_hips_detect_type")]
        HipsDetectTypeLocalizationFile,

        [LocFile("Reports_detect_danger")]
        DetectDangerLocalizationFile,

        [LocFile("Reports_detect_status")]
        DetectStatusLocalizationFile,

        [LocFile("Reports_object_name_by_event_id")]
        ObjectNameByEventIdLocalizationFile,

        [LocFile("Reports_object_type")]
        ObjectTypeLocalizationFile,

        [LocFile("Reports_decision_reason")]
        DecisionReasonLocalizationFile,

        [LocFile("Reports_description_rows")]
        DescriptionRowsLocalizationFile,

        [LocFile("Reports_common")]
        CommonLocalizationFile,

        [LocFile("Reports_scan_options_text")]
        ScanOptionsTextLocalizationFile,

        [LocFile("Reports_scan_name")]
        ScanNameLocalizationFile,

        [LocFile("Reports_eac_params")]
        EacParamsLocalizationFile,

        [LocFile("Reports_wc_categories")]
        WcCategoriesLocalizationFile,

        [LocFile("Reports_wc_verdict")]
        WcVerdictLocalizationFile,

        [LocFile("Reports_dc_params")]
        DcParamsLocalizationFile,

        [LocFile("Reports_firewall_params")]
        FirewallParamsLocalizationFile,

        [LocFile("DetailedReportsFirewall")]
        FirewallLocalizationFile,

        [LocFile("Reports_resource_group")]
        ResourceGroupLocalizationFile,

        [LocFile("Reports_hips_params")]
        HipsParamsLocalizationFile,

        [LocFile("Reports_action")]
        ActionLocalizationFile,

        [LocFile("Reports_app_group_name")]
        AppGroupNameLocalizationFile,

        [LocFile("Reports_bad_usb_params")]
        BadusbParamsLocalizationFile,

        [LocFile("Reports_ids_params")]
        IdsParamsLocalizationFile,

        [LocFile("Reports_protocol")]
        ProtocolLocalizationFile,

        [LocFile("Reports_licensing_verdict")]
        LicenceVerdictLocalizationFile,

        [LocFile("Reports_product_state")]
        ProductStateLocalizationFile,

        [LocFile("Reports_updater_verdict")]
        UpdaterVerdictLocalizationFile,

        [LocFile("Reports_updater_params")]
        UpdaterParamsLocalizationFile,

        [LocFile("Reports_app_function_code")]
        AppFunctionCodeLocalizationFile,

        [LocFile("Reports_encryption_common")]
        EncryptionCommonLocalizationFile,

        [LocFile("Reports_encryption_reason")]
        EncryptionReasonLocalizationFile,

        [LocFile("Reports_encryption_event_type")]
        EncryptionEventLocalizationFile,

        [LocFile("Reports_certificate_status")]
        CertificateStatusLocalizationFile,

        [LocFile("Reports_ssl_version")]
        SslVersionLocalizationFile,

        [LocFile("Reports_edr_sandbox")]
        SandboxEDREventLocalizationFile,

        [LocFile("DeviceControl")]
        DeviceControlLocalizationFile,

        [LocFile("DetailedReportsWebMonitoring")]
        DetailedReportsWebMonitoringFile,

        [LocFile("DetailedReportsAppControl")]
        DetailedReportsAppControlFile,

        /// <summary>
        /// Carries the same file name as UpdaterVerdictLocalizationFile, so both members resolve to
        /// one file.
        /// </summary>
        [LocFile("Reports_updater_verdict")]
        DetailedReportsUpdaterVerdictFile,

        [LocFile("Reports_system_integrity_monitor")]
        SystemIntegrityMonitorEventFile,

        [LocFile("Reports_Siem")]
        SiemEventFile,

        [LocFile("Updater_source")]
        DetailedReportsUpdaterSourceFile,

        [LocFile("DetailedReport")]
        DetailedReportFile,

        [LocFile("Balloons")]
        BalloonsFile,

        [LocFile("ScanOptions")]
        ScanOptionsFile,

        [LocFile("DetailedReportsAntiSpam")]
        DetailedReportsAntiSpamFile,

        [LocFile("DetailedReportsBackup")]
        DetailedReportsBackupFile,

        /// <summary>
        /// LocalizedAntiBannerEvent reaches this file through the member, while
        /// LocalizedAntiBannerGroup writes DetailedReportsAntiBanner as a literal; renaming the
        /// file means updating both.
        /// </summary>
        [LocFile("DetailedReportsAntiBanner")]
        DetailedReportsAntiBannerFile,

        [LocFile("DetailedReportsDoNotTrack")]
        DetailedReportsDoNotTrackFile,

        [LocFile("DetailedReportsAntiFingerprinting")]
        DetailedReportsAntiFingerprintingFile,

        [LocFile("DetailedReportsPatchManagement")]
        DetailedReportsPatchManagementFile,

        [LocFile("Common")]
        CommonFile,

        [LocFile("Reports_KicsForNetworks")]
        KicsForNetworks,

        [LocFile("Reports_ProgrammableLogicController")]
        ProgrammableLogicController,

        [LocFile("Reports_Oval")]
        OvalEventFile,

        [LocFile("Reports_Ndr")]
        NdrEventFile,

        [LocFile("Reports_Cloud_Xdr")]
        CloudXdrEventFile,

        [LocFile("Reports_RaVpn")]
        RaVpnEventFile,

        /// <summary>
        /// Matches the LocalizationDefaultScope that LocalizedAntiBannerEvent declares.
        /// </summary>
        [LocFile("Report_headers")]
        ReportHeadersLocalizationFile,

        [LocFile("DetailedReportsPupware")]
        DetailedReportsPupwareFile,

        [LocFile("Diagnostics")]
        DiagnosticsLocalizationFile,

        // The web AV scan-info rows (LocalizedWebAvEvent); the file is named as its member.
        [LocFile("DetailedReports_ScanInfo")]
        DetailedReports_ScanInfoFile
    }
}
