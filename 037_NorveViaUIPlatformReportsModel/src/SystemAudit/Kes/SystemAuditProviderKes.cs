/*
 * Merges the Kes system-audit event tables of one database into a single flat sequence of
 * SystemAuditReportKes rows. GetItems asks the inherited Items helper for one query per event
 * table, each paired with a converter, and joins the results with Concat in a fixed order. Each
 * converter starts from FromBase or from the shared profile converter, which copy the common
 * header fields, then adds the fields of its own event kind. Where a converter stamps a
 * ReportType, it does so after the base copy. Several converters chain through another converter
 * and then overwrite the Type it set.
 */
using System.Linq;
using LinqToDB.Data;
using NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr;
using NorveVia.UI.Platform.Reports.Model.Kes.KscServerBinding;
using NorveVia.UI.Platform.Reports.Model.Kes.KSVLA;
using NorveVia.UI.Platform.Reports.Model.Kes.SystemAudit;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    /// <summary>
    /// Supplies the query set and row converters for the Kes system-audit report on top of
    /// DbItemsProvider. GetItems overrides the base provider's item source, and every From and
    /// FromBase overload below is a private converter reached only through it. The class declares
    /// no fields.
    /// </summary>
    public sealed class SystemAuditProviderKes
        : DbItemsProvider<SystemAuditReportKes>
    {
        /// <summary>
        /// The database location goes straight to the base provider; nothing is stored here.
        /// </summary>
        public SystemAuditProviderKes(string dbLocation)
            : base(dbLocation)
        {
        }

        /// <summary>
        /// The DataConnection is used only as an argument to Items, once per event table; this
        /// method itself runs no query.
        /// </summary>
        protected override IQueryable<SystemAuditReportKes> GetItems(DataConnection db)
        {
            // Base rows go through FromBase rather than a From overload. They get the full header
            // fields, but no ReportType is assigned, so their Type stays at whatever
            // SystemAuditReportKes defaults to.
            var queryBase = Items<SystemAuditBaseReport>(db, FromBase);

            // Passing the method group From lets C# overload resolution pick, for each row type,
            // the From overload whose parameter fits that type most closely. A new event kind
            // needs a matching overload here; otherwise its rows bind to a less specific overload
            // that accepts them, if any.
            var querySelfDefence = Items<SystemAuditSelfDefenceReport>(db, From);
            var queryNetActivity = Items<SystemAuditNetActivityReport>(db, From);
            var querySslInvalidCertificate = Items<SystemAuditSslInvalidCertificateReport>(db, From);
            var queryInvalidCertificateIgnoredByUser =
                Items<SystemAuditInvalidCertificateIgnoredByUserReport>(db, From);

            var queryIncompatibleWebsiteExcluded =
                Items<SystemAuditIncompatibleWebsiteExcludedReport>(db, From);

            var queryLicensingVerdict = Items<SystemAuditLicensingVerdictReport>(db, From);
            var queryLicensingSubsExpDate = Items<SystemAuditLicensingSubsExpDateReport>(db, From);
            var queryLicensingProdState = Items<SystemAuditLicensingProdStateReport>(db, From);
            var queryLicensingDaysRem = Items<SystemAuditLicensingDaysRemReport>(db, From);
            var queryLicensingDaysGraceExp = Items<SystemAuditLicensingDaysGraceExpReport>(db, From);
            var queryLicensingDaysExp = Items<SystemAuditLicensingDaysExpReport>(db, From);

            // ReSharper disable InconsistentNaming
            var queryAVZScan = Items<AVZScanProfileReport>(db, From);
            // ReSharper restore InconsistentNaming

            var queryAuthorization = Items<SystemAuditAuthorizationReport>(db, From);
            // Both quarantine-storage queries use FromBase as well, so, like the base rows, they
            // carry only header fields and no explicit Type.
            var queryQuarantineStorageFull = Items<QuarantineStorageFullReport>(db, FromBase);
            var queryQuarantineStorageThreshold = Items<QuarantineStorageThresholdReport>(db, FromBase);
            var queryRestoringFromBackup = Items<SystemAuditRestoringFromBackupReport>(db, From);
            var queryConnectionBroken = Items<SystemAuditConnectionBrokenReport>(db, From);
            var queryKsnAccessibility = Items<SystemAuditKsnAccessibilityReport>(db, From);

            // Several profile report types from here on have no From overload of their own in this
            // class. Any of them that bind to the overload taking
            // Common.Av.BaseAvProfileReportEvent come out as ReportType.ProfileEvent, with only
            // the fields that overload copies.
            var queryAdaptiveAnomalyProfile = Items<AdaptiveAnomalyControl.AdaptiveAnomalyProfileReport>(db, From);
            var queryAMSIProfile = Items<AmsiProfileReport>(db, From);
            var queryBadUsbProtectionProfile = Items<BadUsb.BadUsbProfileReport>(db, From);
            var queryBehaviourDetectionProfile = Items<SystemWatcher.BehaviourDetectionProfileReport>(db, From);
            var queryCloudControlProfile = Items<CloudControl.CloudControlProfileReport>(db, From);
            var queryDeviceControlProfile = Items<DeviceControl.DeviceControlProfileReport>(db, From);
            // ReSharper disable once InconsistentNaming
            var queryEACProfileReport = Items<EAC.EacProfileEvent>(db, From);
            var queryExploitPreventionProfile = Items<SystemWatcher.ExploitPreventionProfileReport>(db, From);
            var queryFileAvProfile = Items<FileAv.FileAvProfileReport>(db, From);
            var queryFileAvProfileSettings = Items<FileAv.FileAvProfileSettingsReport>(db, From);
            var queryFirewallProfile = Items<Firewall.FirewallProfileReport>(db, From);
            var queryHipsProfile = Items<ApplicationControl.HipsProfileReport>(db, From);

            // ReSharper disable InconsistentNaming
            var queryIDSProfile = Items<IDS.IdsProfileReport>(db, From);
            // ReSharper restore InconsistentNaming

            var queryIntegrityCheckProfile = Items<IntegrityCheck.IntegrityCheckProfileReport>(db, From);
            var queryLogInspectorProfile = Items<LogInspectorProfileReport>(db, From);
            var queryMailAvProfile = Items<MailAv.MailAvProfileReport>(db, From);
            var queryMailAvProfileSettings = Items<MailAv.MailAvProfileSettingsReport>(db, From);

            var queryMDRProfile = Items<MDRProfileReport>(db, From);
            var queryEdrProfile = Items<EdrProfileReport>(db, From);
            var querySandboxProfile = Items<SandboxProfileReport>(db, From);

            var queryScanProfile = Items<Scan.Group.ScanTaskProfileReport>(db, From);

            var queryScanProfileSettings = Items<Scan.Group.ScanTaskProfileSettingsReport>(db, From);

            var queryUpdaterTask = Items<Updater.UpdaterTaskProfileReport>(db, From);
            var queryWebAvProfile = Items<WebAv.WebAvProfileReport>(db, From);
            var queryWebAvProfileSettings = Items<WebAv.WebAvProfileSettingsReport>(db, From);
            var queryWebControlProfile = Items<WebControl.WebControlProfileReport>(db, From);
            var queryWipeProfile = Items<Wipe.WipeProfileEvent>(db, From);
            var queryIocProfile = Items<IOC.IocProfileReport>(db, From);
            var queryObjectQuarantineRestoreSuccess =
                Items<ObjectQuarantineRestoreSuccessReport>(db, From);
            var queryObjectQuarantineRestoreFail = Items<ObjectQuarantineRestoreFailReport>(db, From);
            var queryObjectQuarantineDeleteSuccess = Items<ObjectQuarantineDeleteSuccessReport>(db, From);
            var queryObjectQuarantineDeleteFail = Items<ObjectQuarantineDeleteFailReport>(db, From);
            var queryPreviousProductUninstallationFailed = Items<PreviousProductUninstallationFailedReport>(db, From);
            var queryKscServerBindingProfile = Items<Model.Kes.KscServerBinding.KscServerBindingProfileReport>(db, From);

            var queryWiFiControlRestrictedByOS = Items<Model.Kes.SystemAudit.WiFiControlRestrictedByOSReport>(db, From);
            var queryOvalProfile = Items<OVAL.OvalProfileReport>(db, From);

            var queryKsvlaProfile = Items<Model.Kes.KSVLA.KsvlaProfileReport>(db, From);
            var queryKsvlaSettingsProfile = Items<Model.Kes.KSVLA.KsvlaProfileSettingsReport>(db, From);

            var queryTokenAccess = Items<Model.Kes.SystemAudit.SystemAuditTokenAccessReport>(db, From);
            var queryLegacySslProtocolBlocked = Items<SystemAuditLegacySslProtocolBlockedReport>(db, From);

            // This report type comes from the Kis namespace. Its converter starts from the short
            // Common.BaseEvent header, not the system-audit one.
            var queryDeviceGuardIsEnabled = Items<Kis.SystemAuditDeviceGuardModeIsEnabled>(db, From);
            var queryKartInstallFailed = Items<Model.Kes.SystemAudit.KartInstallFailedReport>(db, From);
            // CloudXdrSettingsChanged has no dedicated From overload in this class, so its rows
            // use whichever overload accepts its type.
            var queryCloudXdrSettingsChanged = Items<Model.Kes.CloudXdr.CloudXdrSettingsChanged>(db, From);
            var querySvmConnectionStatus = Items<Model.Kes.KSVLA.SvmConnectionStatusReport>(db, From);
            var queryVirtualMachineImageStatus = Items<Model.Kes.KSVLA.VirtualMachineImageStatusReport>(db, From);
            var querySvmLicenseType = Items<Model.Kes.KSVLA.SvmLicenseTypeReport>(db, From);
            var queryViisConnectionStatus = Items<Model.Kes.KSVLA.ViisConnectionStatusReport>(db, From);
            var queryTrafficProcessingConnectionBroken =
                Items<SystemAuditTrafficProcessingConnectionBrokenReport>(db, From);

            // AsEnumerable switches the chain to Enumerable.Concat, so the joining happens in
            // memory rather than in SQL. The sources are enumerated one after another in the order
            // listed here, not the order the variables were declared. For example,
            // traffic-processing rows come before SSL certificate rows even though their query is
            // built later, and all rows of one source come before the next.
            var result = queryBase
                .AsEnumerable()
                .Concat(querySelfDefence)
                .Concat(queryNetActivity)
                .Concat(queryLicensingVerdict)
                .Concat(queryLicensingSubsExpDate)
                .Concat(queryLicensingProdState)
                .Concat(queryLicensingDaysRem)
                .Concat(queryLicensingDaysGraceExp)
                .Concat(queryLicensingDaysExp)
                .Concat(queryAuthorization)
                .Concat(queryRestoringFromBackup)
                .Concat(queryConnectionBroken)
                .Concat(queryKsnAccessibility)
                .Concat(queryTrafficProcessingConnectionBroken)
                .Concat(querySslInvalidCertificate)
                .Concat(queryInvalidCertificateIgnoredByUser)
                .Concat(queryIncompatibleWebsiteExcluded)
                .Concat(queryAdaptiveAnomalyProfile)
                .Concat(queryAMSIProfile)
                .Concat(queryAVZScan)
                .Concat(queryBadUsbProtectionProfile)
                .Concat(queryBehaviourDetectionProfile)
                .Concat(queryCloudControlProfile)
                .Concat(queryDeviceControlProfile)
                .Concat(queryEACProfileReport)
                .Concat(queryExploitPreventionProfile)
                .Concat(queryFileAvProfile)
                .Concat(queryFileAvProfileSettings)
                .Concat(queryFirewallProfile)
                .Concat(queryHipsProfile)
                .Concat(queryIDSProfile)
                .Concat(queryIntegrityCheckProfile)
                .Concat(queryLogInspectorProfile)
                .Concat(queryMailAvProfile)
                .Concat(queryMailAvProfileSettings)
                .Concat(queryMDRProfile)
                .Concat(queryEdrProfile)
                .Concat(querySandboxProfile)
                .Concat(queryScanProfile)
                .Concat(queryScanProfileSettings)
                .Concat(queryUpdaterTask)
                .Concat(queryWebAvProfile)
                .Concat(queryWebAvProfileSettings)
                .Concat(queryWebControlProfile)
                .Concat(queryWipeProfile)
                .Concat(queryQuarantineStorageFull)
                .Concat(queryQuarantineStorageThreshold)
                .Concat(queryIocProfile)
                .Concat(queryObjectQuarantineRestoreSuccess)
                .Concat(queryObjectQuarantineRestoreFail)
                .Concat(queryObjectQuarantineDeleteSuccess)
                .Concat(queryObjectQuarantineDeleteFail)
                .Concat(queryPreviousProductUninstallationFailed)
                .Concat(queryKscServerBindingProfile)
                .Concat(queryWiFiControlRestrictedByOS)
                .Concat(queryOvalProfile)
                .Concat(queryKsvlaProfile)
                .Concat(queryKsvlaSettingsProfile)
                .Concat(queryTokenAccess)
                .Concat(queryLegacySslProtocolBlocked)
                .Concat(queryDeviceGuardIsEnabled)
                .Concat(queryKartInstallFailed)
                .Concat(queryCloudXdrSettingsChanged)
                .Concat(querySvmConnectionStatus)
                .Concat(queryVirtualMachineImageStatus)
                .Concat(querySvmLicenseType)
                .Concat(queryViisConnectionStatus);

            // AsQueryable only wraps the concatenated in-memory sequence. Any Where or OrderBy a
            // caller adds later runs as LINQ to Objects over all rows, not in the database.
            return result.AsQueryable();
        }

        /// <summary>
        /// Kart install failures get only the SystemAuditBaseReport header; the as cast picks that
        /// FromBase overload. No Type is set, so these rows keep the default Type like the base
        /// rows.
        /// </summary>
        SystemAuditReportKes From(Model.Kes.SystemAudit.KartInstallFailedReport row)
            => FromBase(row as SystemAuditBaseReport);

        /// <summary>
        /// Adds the AdditionalInfo text to the full system-audit header.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditKsnAccessibilityReport row)
        {
            var result = FromBase(row);
            result.AdditionalInfo = row.AdditionalInfo;
            result.Type = ReportType.KsnAccessibility;

            return result;
        }

        /// <summary>
        /// Starts from the Common.BaseEvent header, so the application, user and ObjectId fields
        /// stay unset. EventId is assigned here a second time, from the same row.
        /// </summary>
        private SystemAuditReportKes From(Kis.SystemAuditDeviceGuardModeIsEnabled row)
        {
            var result = FromBase(row as Common.BaseEvent);
            result.Type = ReportType.DeviceGuardIsEnabled;
            result.EventId = row.EventId;

            return result;
        }

        /// <summary>
        /// Reuses the licensing-verdict converter for error info, activation error and verdict,
        /// then puts the days until grace expiration into the shared DaysTill field. It also
        /// replaces the LicensingVerdict type that converter set; the Type line must stay after the
        /// call, or these rows would read as plain verdicts. The DaysExp and DaysRem converters
        /// fill the same DaysTill field, so Type is the only thing telling the three counts apart.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditLicensingDaysGraceExpReport row)
        {
            var result = From(row as SystemAuditLicensingVerdictReport);
            result.DaysTill = row.DaysTillGraceExpiration;
            result.Type = ReportType.LicensingDaysGraceExp;

            return result;
        }

        /// <summary>
        /// Uses the profile converter and adds the found and fixed problem counts. It does not
        /// change Type, so AVZ scan rows are reported as ReportType.ProfileEvent.
        /// </summary>
        private SystemAuditReportKes From(AVZScanProfileReport row)
        {
            var result = From(row as Common.Av.BaseAvProfileReportEvent);
            result.ProblemsFixed = row.ProblemsFixed;
            result.ProblemsFound = row.ProblemsFound;

            return result;
        }

        /// <summary>
        /// Shared converter for profile events. It builds the row from scratch rather than through
        /// FromBase, copying task, severity, user and application name and directory, plus Error,
        /// Verdict and DecisionReason. It sets ReportType.ProfileEvent, which callers may
        /// overwrite; ApplicationType, ApplicationPid, ApplicationDescription and ObjectId are not
        /// filled.
        /// </summary>
        private SystemAuditReportKes From(Common.Av.BaseAvProfileReportEvent row)
        {
            return new SystemAuditReportKes
            {
                TimeStamp = row.TimeStamp,
                Severity = row.Severity,
                TaskId = row.TaskId,
                TaskGroup = row.TaskGroup,
                EventId = row.EventId,
                UserName = row.UserName,
                UserType = row.UserType,
                ApplicationName = row.ApplicationName,
                ApplicationDirectory = row.ApplicationDirectory,
                Error = row.Error,
                Verdict = row.Verdict,
                DecisionReason = row.DecisionReason,
                Type = ReportType.ProfileEvent
            };
        }

        /// <summary>
        /// Adds the five scan-settings fields to the profile fields and switches Type from
        /// ProfileEvent to ScanProfileSettingsEvent, after the profile converter has run.
        /// </summary>
        private SystemAuditReportKes From(Scan.Group.ScanTaskProfileSettingsReport row)
        {
            var result = From(row as Common.Av.BaseAvProfileReportEvent);

            result.SettingsUseIStreams = row.SettingsUseIStreams;
            result.SettingsUseIChecker = row.SettingsUseIChecker;
            result.SettingsLevel = row.SettingsLevel;
            result.ScanAction = row.ScanAction;
            result.HeuristicLevel = row.HeuristicLevel;
            result.Type = ReportType.ScanProfileSettingsEvent;

            return result;
        }

        /// <summary>
        /// Same pattern as the grace converter: DaysTillExpiration goes into DaysTill and Type
        /// becomes LicensingDaysExp.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditLicensingDaysExpReport row)
        {
            var result = From(row as SystemAuditLicensingVerdictReport);
            result.DaysTill = row.DaysTillExpiration;
            result.Type = ReportType.LicensingDaysExp;

            return result;
        }

        /// <summary>
        /// Same pattern again: DaysTillRemoval goes into DaysTill and Type becomes
        /// LicensingDaysRem.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditLicensingDaysRemReport row)
        {
            var result = From(row as SystemAuditLicensingVerdictReport);
            result.DaysTill = row.DaysTillRemoval;
            result.Type = ReportType.LicensingDaysRem;

            return result;
        }

        /// <summary>
        /// Calls FromBase directly instead of the verdict converter. It copies the licensing and
        /// activation errors itself, leaves LicensingVerdict unset and adds ProductState.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditLicensingProdStateReport row)
        {
            var result = FromBase(row);

            result.LicensingErrorInfo = row.LicensingErrorInfo;
            result.ActivationError = row.ActivationError;
            result.ProductState = row.ProductState;
            result.Type = ReportType.LicensingProdState;

            return result;
        }

        /// <summary>
        /// Keeps the verdict fields and adds KeyExpirationDate. Type is overwritten after the
        /// verdict converter has set LicensingVerdict.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditLicensingSubsExpDateReport row)
        {
            var result = From(row as SystemAuditLicensingVerdictReport);
            result.KeyExpirationDate = row.KeyExpirationDate;
            result.Type = ReportType.LicensingSubsExpDate;

            return result;
        }

        /// <summary>
        /// Base of the licensing chain: the grace, expiration, removal and subscription-date
        /// converters call this one first, then overwrite the Type it sets here.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditLicensingVerdictReport row)
        {
            var result = FromBase(row);

            result.LicensingErrorInfo = row.LicensingErrorInfo;
            result.ActivationError = row.ActivationError;
            result.LicensingVerdict = row.LicensingVerdict;
            result.Type = ReportType.LicensingVerdict;

            return result;
        }

        /// <summary>
        /// Copies target server, account, both suspicious-frequency fields and both watch times
        /// onto the full header.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditNetActivityReport row)
        {
            var result = FromBase(row);

            result.TargetServer = row.TargetServer;
            result.Account = row.Account;
            result.SuspiciousFrequencyTimes = row.SuspiciousFrequencyTimes;
            result.SuspiciousFrequencyPeriodInMinutes = row.SuspiciousFrequencyPeriodInMinutes;
            result.PreviousWatchTime = row.PreviousWatchTime;
            result.CurrentWatchTime = row.CurrentWatchTime;
            result.Type = ReportType.NetActivity;

            return result;
        }

        /// <summary>
        /// The row's Reason lands in BrokenReason, not in SdReason, which authorization and
        /// token-access rows use.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditConnectionBrokenReport row)
        {
            var result = FromBase(row);

            result.TargetServer = row.TargetServer;
            result.BrokenReason = row.Reason;
            result.Type = ReportType.BrokenConnection;

            return result;
        }

        /// <summary>
        /// Builds a Common.IpAddress from four flat columns. AddressType is cast to int for IpType,
        /// and the IPv6 value is stored as given in its separate high and low parts.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditTrafficProcessingConnectionBrokenReport row)
        {
            var result = FromBase(row);

            result.ResourceName = row.ResourceName;
            result.IpAddress = new Common.IpAddress
            {
                IpType = (int)row.AddressType,
                Ipv4 = row.AddressIpv4,
                Ipv6High = row.AddressIpv6High,
                Ipv6Low = row.AddressIpv6Low,
            };

            result.Protocol = row.Protocol;
            result.IsProxy = row.IsProxy;
            // The row's Client value is kept under the name DataSource in the report.
            result.DataSource = row.Client;
            result.Type = ReportType.TrafficProcessingBrokenConnection;

            return result;
        }

        /// <summary>
        /// DomainName is stored as Domain alongside the certificate status.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditSslInvalidCertificateReport row)
        {
            var result = FromBase(row);

            result.Domain = row.DomainName;
            result.CertificateStatus = row.CertificateStatus;
            result.Type = ReportType.InvalidSslCertificate;

            return result;
        }

        /// <summary>
        /// Maps exactly like the invalid-certificate converter, Type included. In the output, a
        /// certificate the user ignored cannot be told apart by Type from one that was only
        /// reported; only the source table differs.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditInvalidCertificateIgnoredByUserReport row)
        {
            var result = FromBase(row);

            result.Domain = row.DomainName;
            result.CertificateStatus = row.CertificateStatus;
            result.Type = ReportType.InvalidSslCertificate;

            return result;
        }

        /// <summary>
        /// Adds only the domain; no certificate status is copied for this kind.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditIncompatibleWebsiteExcludedReport row)
        {
            var result = FromBase(row);

            result.Domain = row.DomainName;
            result.Type = ReportType.IncompatibleWebsiteExcluded;

            return result;
        }

        /// <summary>
        /// Adds the calling module path, the called function code and the object onto the full
        /// header.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditSelfDefenceReport row)
        {
            var result = FromBase(row);

            result.CallingModulePath = row.CallingModulePath;
            result.CalledFunctionCode = row.CalledFunctionCode;
            result.Object = row.Object;
            result.Type = ReportType.SelfDefence;

            return result;
        }

        /// <summary>
        /// Result and Reason go to SdResult and SdReason; token-access rows reuse SdReason.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditAuthorizationReport row)
        {
            var result = FromBase(row);

            result.SdResult = row.Result;
            result.SdReason = row.Reason;
            result.Type = ReportType.Authorization;

            return result;
        }

        /// <summary>
        /// The FilePath is stored as ObjectPath, the same field the quarantine converters fill.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditRestoringFromBackupReport row)
        {
            var result = FromBase(row);

            result.ObjectPath = row.FilePath;
            result.Type = ReportType.RestoringFromBackup;

            return result;
        }

        /// <summary>
        /// The four quarantine converters all start from the short Common.BaseEvent header and set
        /// ReportType.Quarantine. They differ only in the fields they fill: restores add
        /// ObjectRestorePath and failures add Error. Type alone does not tell restore, delete,
        /// success and failure apart.
        /// </summary>
        private SystemAuditReportKes From(ObjectQuarantineRestoreSuccessReport row)
        {
            var result = FromBase(row as Common.BaseEvent);

            result.ObjectPath = row.ObjectPath;
            result.ObjectRestorePath = row.ObjectRestorePath;
            result.Type = ReportType.Quarantine;

            return result;
        }

        /// <summary>
        /// Same fields as the restore-success converter, plus Error.
        /// </summary>
        private SystemAuditReportKes From(ObjectQuarantineRestoreFailReport row)
        {
            var result = FromBase(row as Common.BaseEvent);

            result.ObjectPath = row.ObjectPath;
            result.ObjectRestorePath = row.ObjectRestorePath;
            result.Error = row.Error;
            result.Type = ReportType.Quarantine;

            return result;
        }

        /// <summary>
        /// Deletions carry no restore path, only ObjectPath.
        /// </summary>
        private SystemAuditReportKes From(ObjectQuarantineDeleteSuccessReport row)
        {
            var result = FromBase(row as Common.BaseEvent);

            result.ObjectPath = row.ObjectPath;
            result.Type = ReportType.Quarantine;

            return result;
        }

        /// <summary>
        /// Deletion failures carry ObjectPath and Error.
        /// </summary>
        private SystemAuditReportKes From(ObjectQuarantineDeleteFailReport row)
        {
            var result = FromBase(row as Common.BaseEvent);

            result.ObjectPath = row.ObjectPath;
            result.Error = row.Error;
            result.Type = ReportType.Quarantine;

            return result;
        }

        /// <summary>
        /// Only the Common.BaseEvent header and the Type; no other field of the row is read.
        /// </summary>
        private SystemAuditReportKes From(PreviousProductUninstallationFailedReport row)
        {
            var result = FromBase(row as Common.BaseEvent);
            result.Type = ReportType.PreviousProductUninstallationFailed;

            return result;
        }

        /// <summary>
        /// Same shape: the Common.BaseEvent header plus Type.
        /// </summary>
        SystemAuditReportKes From(Model.Kes.SystemAudit.WiFiControlRestrictedByOSReport row)
        {
            var result = FromBase(row as Common.BaseEvent);
            result.Type = ReportType.WiFiControlRestrictedByOS;

            return result;
        }

        /// <summary>
        /// KSVLA profile rows get only the shared profile fields, with Type switched to
        /// KsvlaProfile.
        /// </summary>
        SystemAuditReportKes From(Model.Kes.KSVLA.KsvlaProfileReport row)
        {
            var result = From(row as Common.Av.BaseAvProfileReportEvent);
            result.Type = ReportType.KsvlaProfile;

            return result;
        }

        /// <summary>
        /// Identical to the profile overload above, Type included, so settings rows are not told
        /// apart from profile rows by Type. No settings-specific field is copied.
        /// </summary>
        SystemAuditReportKes From(Model.Kes.KSVLA.KsvlaProfileSettingsReport row)
        {
            var result = From(row as Common.Av.BaseAvProfileReportEvent);
            result.Type = ReportType.KsvlaProfile;

            return result;
        }

        /// <summary>
        /// Stores the token-access reason in SdReason, the field authorization rows also use.
        /// SdResult is left unset.
        /// </summary>
        SystemAuditReportKes From(Model.Kes.SystemAudit.SystemAuditTokenAccessReport row)
        {
            var result = FromBase(row as SystemAuditBaseReport);
            result.SdReason = row.Reason;
            result.Type = ReportType.TokenAccess;

            return result;
        }

        /// <summary>
        /// Adds the domain and SslVersion onto the full system-audit header.
        /// </summary>
        private SystemAuditReportKes From(SystemAuditLegacySslProtocolBlockedReport row)
        {
            var result = FromBase(row as SystemAuditBaseReport);
            result.Domain = row.DomainName;
            result.SslVersion = row.SslVersion;
            result.Type = ReportType.LegacySslProtocolBlocked;

            return result;
        }

        /// <summary>
        /// Stores the row's Address in SvmAddress on top of the Common.BaseEvent header.
        /// </summary>
        private SystemAuditReportKes From(Model.Kes.KSVLA.SvmConnectionStatusReport row)
        {
            var result = FromBase(row as Common.BaseEvent);
            result.SvmAddress = row.Address;
            result.Type = ReportType.SvmConnectionStatus;

            return result;
        }

        /// <summary>
        /// Stores ServiceAddress in ViisAddress on top of the Common.BaseEvent header.
        /// </summary>
        private SystemAuditReportKes From(Model.Kes.KSVLA.ViisConnectionStatusReport row)
        {
            var result = FromBase(row as Common.BaseEvent);
            result.ViisAddress = row.ServiceAddress;
            result.Type = ReportType.ViisConnectionStatus;

            return result;
        }

        /// <summary>
        /// This converter and the SVM license one below copy only the Common.BaseEvent header and
        /// the Type; no other field of the row is read.
        /// </summary>
        private SystemAuditReportKes From(Model.Kes.KSVLA.VirtualMachineImageStatusReport row)
        {
            var result = FromBase(row as Common.BaseEvent);
            result.Type = ReportType.VirtualMachineImageStatus;

            return result;
        }

        private SystemAuditReportKes From(Model.Kes.KSVLA.SvmLicenseTypeReport row)
        {
            var result = FromBase(row as Common.BaseEvent);
            result.Type = ReportType.SvmLicenseType;

            return result;
        }

        /// <summary>
        /// Full system-audit header: event id, time stamp, task group and id, severity, the five
        /// application fields, user name and type, and ObjectId. It leaves Type unset, so
        /// converters that need a kind assign it afterwards.
        /// </summary>
        private SystemAuditReportKes FromBase(SystemAuditBaseReport row)
        {
            return new SystemAuditReportKes
            {
                EventId = row.EventId,
                TimeStamp = row.TimeStamp,
                TaskGroup = row.TaskGroup,
                TaskId = row.TaskId,
                Severity = row.Severity,
                ApplicationType = row.ApplicationType,
                ApplicationDescription = row.ApplicationDescription,
                ApplicationName = row.ApplicationName,
                ApplicationPid = row.ApplicationPid,
                ApplicationDirectory = row.ApplicationDirectory,
                UserName = row.UserName,
                UserType = row.UserType,
                ObjectId = row.ObjectId
            };
        }

        /// <summary>
        /// Shorter header for rows handled as Common.BaseEvent: only EventId, TimeStamp, TaskGroup,
        /// TaskId and Severity. Every other field keeps its SystemAuditReportKes default.
        /// Converters reach this overload through an as cast to Common.BaseEvent.
        /// </summary>
        private SystemAuditReportKes FromBase(Common.BaseEvent row)
        {
            return new SystemAuditReportKes
            {
                EventId = row.EventId,
                TimeStamp = row.TimeStamp,
                TaskGroup = row.TaskGroup,
                TaskId = row.TaskId,
                Severity = row.Severity
            };
        }
    }
}
