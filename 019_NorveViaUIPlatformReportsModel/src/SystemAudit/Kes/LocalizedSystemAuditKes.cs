/*
 * Turns one KES system-audit event into localized strings for report columns and for a description
 * of the event. Each public property reads fields of SourceEvent and formats them with helpers
 * from the LocalizedKesEvent base, such as Localize, LocalizeEnum and LocalizedDate. ColumnOrder
 * lists the column properties and their order, while GetDescriptionInternal chooses, per
 * ReportType, which property names make up the description. Result, Reason, LicensingVerdict,
 * KnowledgeBaseLink, Settings, ApplicationPid and ApplicationFunction branch on SourceEvent.Type
 * and return empty text for types they do not handle. No state is kept besides SourceEvent, so
 * every property is recomputed on each read.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Enums.KesSpecific;
using NorveVia.Platform.NativeInterop.Enums.TrafficProcessing;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Core.Help.HelpProvider;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes.Events;
using ProtocolType = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.ProtocolType;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes;

/// <summary>
/// The order is given with nameof, so renaming a property keeps this list in step; the [Ignored]
/// properties below are absent here and reach output only through the names returned by
/// GetDescriptionInternal.
/// </summary>
[ColumnOrder(
    nameof(TimestampDate),
    nameof(Name),
    nameof(Component),
    nameof(Application),
    nameof(ApplicationName),
    nameof(ApplicationPath),
    nameof(ApplicationPid),
    nameof(ApplicationModule),
    nameof(ApplicationFunction),
    nameof(UserName),
    nameof(UserType),
    nameof(Result),
    nameof(Reason))]
[LocalizationDefaultScope("Report_headers")]
public sealed class LocalizedSystemAuditKes : LocalizedKesEvent<SystemAuditReportKes>
{
    /// <summary>
    /// The task id is mapped to readable text by LocalizeTaskId rather than shown raw.
    /// </summary>
    public string Component => LocalizeTaskId(SourceEvent.TaskId);

    /// <summary>
    /// The application type is passed along with each value so the helper can format the
    /// description, name and directory according to that type.
    /// </summary>
    public string Application => LocalizeApplication(SourceEvent.ApplicationType, SourceEvent.ApplicationDescription);

    public string ApplicationName => LocalizeApplicationName(SourceEvent.ApplicationType, SourceEvent.ApplicationName);

    public string ApplicationPath => LocalizeApplicationPath(SourceEvent.ApplicationType, SourceEvent.ApplicationDirectory);

    /// <summary>
    /// The calling module path is shown as stored, with no localization.
    /// </summary>
    public string ApplicationModule => SourceEvent.CallingModulePath;

    /// <summary>
    /// LocalizeApplicationFunction gives text only for product start-up events and is blank for
    /// every other type.
    /// </summary>
    public string ApplicationFunction => LocalizeApplicationFunction();

    /// <summary>
    /// The PID is blanked for vaccination and settings import/export errors; see LocalizePid.
    /// </summary>
    public string ApplicationPid => LocalizePid(SourceEvent.ApplicationPid);

    public string UserName => SourceEvent.UserName;

    public string UserType => LocalizeToUserType(SourceEvent.UserType);

    /// <summary>
    /// Reason and Result both depend on SourceEvent.Type and are empty for types not listed in
    /// their switches.
    /// </summary>
    public string Reason => LocalizeReason();

    public string Result => LocalizeResult();

    /// <summary>
    /// The parameters are passed as a flat name/value array, so DaysTill 5 is sent as the pair
    /// "LicenseDaysToExpiry", "5".
    /// </summary>
    [Ignored]
    public string DaysTillExpiration => Localize(ReportLocFiles.CommonLocalizationFile, "LicensingStatus_WillBeExpired_Cause",
        new[]
        {
            "LicenseDaysToExpiry", SourceEvent.DaysTill.ToString()
        });

    [Ignored]
    public string ActivationError => LocalizeErrorInfo();

    /// <summary>
    /// Reads the same text as Reason, since both call LocalizeReason; for the license-related types
    /// this is the localized licensing verdict.
    /// </summary>
    [Ignored]
    public string LicensingVerdict => LocalizeReason();

    [Ignored]
    public string TargetServer => SourceEvent.TargetServer;

    [Ignored]
    public string RequestedResourceName => SourceEvent.ResourceName;

    [Ignored]
    public string IpAddress => LocalizeIpAddress(SourceEvent.IpAddress);

    /// <summary>
    /// Quic keeps its enum name as written, while any other protocol name is upper-cased with the
    /// invariant culture; a null protocol yields an empty string.
    /// </summary>
    [Ignored]
    public string Protocol => SourceEvent.Protocol.HasValue
        ? SourceEvent.Protocol.Value == ProtocolType.Quic ? SourceEvent.Protocol.Value.ToString() : SourceEvent.Protocol.Value.ToString().ToUpperInvariant()
        : string.Empty;

    [Ignored]
    public string IsProxy => LocalizeYesNo(SourceEvent.IsProxy);

    [Ignored]
    public string State => LocalizeEnum(ReportLocFiles.ProductStateLocalizationFile, SourceEvent.ProductState);

    [Ignored]
    public string Domain => SourceEvent.Domain;
    
    [Ignored]
    public string CertificateStatus => LocalizeEnum(ReportLocFiles.CertificateStatusLocalizationFile, SourceEvent.CertificateStatus);
    
    [Ignored]
    public string SslVersion => LocalizeEnum(ReportLocFiles.SslVersionLocalizationFile, SourceEvent.SslVersion);

    [Ignored]
    public string ObjectPath => SourceEvent.ObjectPath;

    [Ignored]
    public string ObjectRestorePath => SourceEvent.ObjectRestorePath;

    [Ignored]
    public string Error => LocalizeSystemError(SourceEvent.Error);

    [Ignored]
    public string Object => SourceEvent.Object;

    /// <summary>
    /// The problem counts and the brute-force frequency values below are all formatted through
    /// LocIntIgnoreFF.
    /// </summary>
    [Ignored]
    public string ProblemsFound => LocIntIgnoreFF(SourceEvent.ProblemsFound);

    [Ignored]
    public string ProblemsFixed => LocIntIgnoreFF(SourceEvent.ProblemsFixed);

    [Ignored]
    public string Login => SourceEvent.Account;

    /// <summary>
    /// Both watch times go through LocalizedDate, so they follow the same date format as the rest
    /// of the report.
    /// </summary>
    [Ignored]
    public string PreviousTime => LocalizedDate(SourceEvent.PreviousWatchTime);

    [Ignored]
    public string CurrentTime => LocalizedDate(SourceEvent.CurrentWatchTime);

    [Ignored]
    public string FreqTimes => LocIntIgnoreFF(SourceEvent.SuspiciousFrequencyTimes);

    [Ignored]
    public string FreqPeriodInMinutes => LocIntIgnoreFF(SourceEvent.SuspiciousFrequencyPeriodInMinutes);

    /// <summary>
    /// A help path is produced only for TLS-connection-broken and Wi-Fi-restricted events; all
    /// other types give an empty string.
    /// </summary>
    [Ignored]
    public string KnowledgeBaseLink => GetHelpLink();

    [Ignored]
    public string Settings => GetSettings();

    [Ignored]
    public string Additional => SourceEvent.AdditionalInfo;

    [Ignored]
    public string ViisAddress => SourceEvent.ViisAddress;

    [Ignored]
    public string SvmAddress => SourceEvent.SvmAddress;

    /// <summary>
    /// Returns the names of the properties that describe this event, chosen by its ReportType.
    /// </summary>
    protected override IEnumerable<string> GetDescriptionInternal()
    {
        // Common properties shared by most event types; the Union calls below keep these first and
        // add the type-specific names after them.
        var header = new[]
        {
            nameof(Name),
            nameof(ApplicationName),
            nameof(ApplicationPath),
            nameof(ApplicationPid),
            nameof(UserName),
            nameof(UserType),
            nameof(Component),
            nameof(TimestampDate)
        };
        // Most types extend the common list, but ProductStartUp, ObjectProcessed, PrivateKeyError,
        // DownloadingTaskError and TaskAccountProblem replace it with their own list, which leaves
        // out TimestampDate. Types not listed get only the common list.
        return SourceEvent.Type switch
        {
            ReportType.SystemAudit_MonitoringActivationStatus => header.Union([nameof(DaysTillExpiration), nameof(ActivationError)]).ToArray(),
            ReportType.SystemAudit_LicensingVerdictChanged
                or ReportType.SystemAudit_ProductExpiringLicense
                or ReportType.SystemAudit_ProductLicenseExpired
                or ReportType.SystemAudit_ActivationError => header.Union([nameof(LicensingVerdict), nameof(ActivationError)]).ToArray(),
            ReportType.SystemAudit_ActiveProtectionVerdict => header.Union([nameof(State), nameof(ActivationError)]).ToArray(),
            ReportType.SystemAudit_BruteForceAttackDetected => header.Union([nameof(TargetServer), nameof(Login), nameof(FreqTimes), nameof(FreqPeriodInMinutes), nameof(PreviousTime), nameof(CurrentTime)]).ToArray(),
            ReportType.SystemAudit_ActiveThreatDetected => header.Union([nameof(TargetServer), nameof(TargetServer), nameof(Reason)]).ToArray(),
            ReportType.SystemAudit_TlsConnectionBroken => header.Union([nameof(IpAddress), nameof(Protocol), nameof(IsProxy), nameof(RequestedResourceName), nameof(Result), nameof(Reason), nameof(KnowledgeBaseLink)]).ToArray(),
            ReportType.SystemAudit_WebFilterDecision => header.Union([nameof(Domain), nameof(CertificateStatus)]).ToArray(),
            ReportType.SystemAudit_BlockingWebResource => header.Union([nameof(Domain)]).ToArray(),
            ReportType.SystemAudit_CertificateWarning => header.Union([nameof(Domain), nameof(SslVersion)]).ToArray(),
            ReportType.SystemAudit_ProductStartUp => [nameof(Name), nameof(ApplicationName), nameof(ApplicationPath), nameof(ApplicationPid), nameof(ApplicationModule), nameof(ApplicationFunction), nameof(Object), nameof(UserName), nameof(UserType), nameof(Component)],
            ReportType.SystemAudit_SdInputCredentialResult => header.Union([nameof(Reason), nameof(Result)]).ToArray(),
            ReportType.SystemAudit_ObjectProcessed => [nameof(Name), nameof(ApplicationName), nameof(ApplicationPath), nameof(ApplicationPid), nameof(ObjectPath), nameof(UserName), nameof(UserType), nameof(Component)],
            ReportType.SystemAudit_VaccinationError => header.Union([nameof(Result), nameof(ProblemsFound), nameof(ProblemsFixed), nameof(Reason), nameof(Error)]).ToArray(),
            ReportType.SystemAudit_ProductSettingsImportExportError => header.Union([nameof(Settings), nameof(Result), nameof(ProblemsFound), nameof(ProblemsFixed), nameof(Reason), nameof(Error)]).ToArray(),
            ReportType.SystemAudit_PrivateKeyError => [nameof(Name), nameof(ObjectPath), nameof(ObjectRestorePath), nameof(Component), nameof(Error)],
            ReportType.SystemAudit_WiFiControlRestrictedByOS => header.Union([nameof(KnowledgeBaseLink)]),
            ReportType.SystemAudit_DownloadingTaskError => [nameof(Name), nameof(ApplicationName), nameof(ApplicationPath), nameof(UserName), nameof(UserType), nameof(Component), nameof(Result), nameof(Reason), nameof(Error)],
            ReportType.SystemAudit_ApplicationInstalledIncorrectly => header.Union([nameof(Reason)]),
            ReportType.SystemAudit_TaskAccountProblem => [nameof(Name), nameof(Component)],
            ReportType.SystemAudit_FilesRestorationFailed => header.Union([nameof(Additional)]),
            ReportType.SystemAudit_AccessToVIISFileSystemUnavailable => header.Union([nameof(ViisAddress)]),
            ReportType.SystemAudit_AccessToSVMFileSystemUnavailable => header.Union([nameof(SvmAddress)]),
            _ => header.ToArray()
        };
    }

    /// <summary>
    /// Builds the Result text from the fields that matter for each event type.
    /// </summary>
    private string LocalizeResult()
    {
        switch (SourceEvent.Type)
        {
            // For the activation and licensing types, the result is the localized activation
            // error, the same text as the ActivationError property.
            case ReportType.SystemAudit_MonitoringActivationStatus:
            case ReportType.SystemAudit_LicensingVerdictChanged:
            case ReportType.SystemAudit_ActiveProtectionVerdict:
            case ReportType.SystemAudit_ProductExpiringLicense:
            case ReportType.SystemAudit_ProductLicenseExpired:
            case ReportType.SystemAudit_ActivationError:
            {
                return LocalizeErrorInfo();
            }
            // Secure-desktop credential results come from SdResult in the secure-desktop
            // localization file.
            case ReportType.SystemAudit_SdInputCredentialResult:
            {
                return LocalizeEnum(ReportLocFiles.SecureDesktopLocalizationFile, SourceEvent.SdResult);
            }
            // These error types report their outcome through LocalizeVerdict applied to the event
            // verdict.
            case ReportType.SystemAudit_VaccinationError:
            case ReportType.SystemAudit_ProductSettingsImportExportError:
            case ReportType.SystemAudit_DownloadingTaskError:
            {
                return LocalizeVerdict(SourceEvent.Verdict);
            }
            // The TLS result is composed from a base sentence plus an optional sentence about the
            // requested resource.
            case ReportType.SystemAudit_TlsConnectionBroken:
            {
                // The values come from the IpAddress, Protocol and RequestedResourceName
                // properties, so they are already formatted, for example with the protocol casing
                // applied.
                var commonParameters = new Dictionary<string, object>
                {
                    { "IpAddress", IpAddress },
                    { "Protocol", Protocol },
                    { "ResourceName", RequestedResourceName }
                };
                // IsProxy chooses between the proxy and no-proxy wording of the same base
                // sentence.
                var result = Localize(
                    ReportLocFiles.DecisionReasonLocalizationFile,
                    SourceEvent.IsProxy ? "TPConnectionBrokenResultWithProxy" : "TPConnectionBrokenResultWithoutProxy",
                    commonParameters);
                // With an empty resource name only the base sentence is returned; otherwise the
                // additional sentence, filled from the same parameters, is appended with no
                // separator.
                var tpConnectionBrokenResultAdditional = string.IsNullOrEmpty(RequestedResourceName)
                    ? string.Empty
                    : Localize(ReportLocFiles.DecisionReasonLocalizationFile, "TPConnectionBrokenResultAdditional", commonParameters);
                return result + tpConnectionBrokenResultAdditional;
            }
        }
        // Any other event type has no Result text.
        return string.Empty;
    }

    /// <summary>
    /// Builds the Reason text, which LicensingVerdict also uses.
    /// </summary>
    private string LocalizeReason()
    {
        switch (SourceEvent.Type)
        {
            // For protection verdict events the reason is the product state, the same text as the
            // State property.
            case ReportType.SystemAudit_ActiveProtectionVerdict:
            {
                return LocalizeEnum(ReportLocFiles.ProductStateLocalizationFile, SourceEvent.ProductState);
            }
            case ReportType.SystemAudit_MonitoringActivationStatus:
            case ReportType.SystemAudit_LicensingVerdictChanged:
            case ReportType.SystemAudit_ProductExpiringLicense:
            case ReportType.SystemAudit_ProductLicenseExpired:
            case ReportType.SystemAudit_ActivationError:
            {
                // The details alternate names and values, and the key expiration date is formatted
                // with LocalizedDate before it is inserted.
                string[] details = ["DaysTill", SourceEvent.DaysTill.ToString(), "SubscriptionExpDate", LocalizedDate(SourceEvent.KeyExpirationDate)];
                return LocalizeEnum(ReportLocFiles.LicenceVerdictLocalizationFile, SourceEvent.LicensingVerdict, details);
            }
            // Incorrect-installation events reuse the secure-desktop reason field and its
            // localization file.
            case ReportType.SystemAudit_SdInputCredentialResult:
            case ReportType.SystemAudit_ApplicationInstalledIncorrectly:
            {
                return LocalizeEnum(ReportLocFiles.SecureDesktopLocalizationFile, SourceEvent.SdReason);
            }
            // These error types explain themselves through the event's decision reason.
            case ReportType.SystemAudit_DownloadingTaskError:
            case ReportType.SystemAudit_VaccinationError:
            case ReportType.SystemAudit_ProductSettingsImportExportError:
            {
                return LocalizeToDecisionReason(SourceEvent.DecisionReason);
            }
            // The TLS reason is one fixed localized sentence with no parameters.
            case ReportType.SystemAudit_TlsConnectionBroken:
            {
                return Localize(ReportLocFiles.DecisionReasonLocalizationFile, "TPConnectionBrokenReason");
            }
            // These three types pass the "SslConnection_" prefix along with BrokenReason to
            // LocalizeEnum.
            case ReportType.SystemAudit_ProductStartUp:
            case ReportType.SystemAudit_BruteForceAttackDetected:
            case ReportType.SystemAudit_ActiveThreatDetected:
            {
                return LocalizeEnum(ReportLocFiles.DecisionReasonLocalizationFile, "SslConnection_", SourceEvent.BrokenReason);
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Looks up a help topic id by name, then turns it into a help path.
    /// </summary>
    private string GetHelpLink()
    {
        return SourceEvent.Type switch
        {
            ReportType.SystemAudit_TlsConnectionBroken =>
                HelpInfo.GetHelpPath(HelpInfo.GetTopicId("CreatingEncryptedConnectionsScanExclusions")),
            ReportType.SystemAudit_WiFiControlRestrictedByOS =>
                HelpInfo.GetHelpPath(HelpInfo.GetTopicId("WiFiControlRestrictedByOS")),
            _ => string.Empty
        };
    }

    /// <summary>
    /// Vaccination and settings import/export errors show an empty PID; every other type formats it
    /// with LocPid.
    /// </summary>
    private string LocalizePid(int applicationPid)
    {
        return SourceEvent.Type.In(ReportType.SystemAudit_VaccinationError, ReportType.SystemAudit_ProductSettingsImportExportError) ? "" : LocPid(applicationPid);
    }

    /// <summary>
    /// Only product start-up events carry a called-function code, and only their description list
    /// includes ApplicationFunction.
    /// </summary>
    private string LocalizeApplicationFunction()
    {
        return SourceEvent.Type != ReportType.SystemAudit_ProductStartUp ? "" : LocalizeEnum(ReportLocFiles.AppFunctionCodeLocalizationFile, SourceEvent.CalledFunctionCode);
    }

    /// <summary>
    /// Localizes the licensing error info first, using the "LicensingErrorInfo_" prefix, then
    /// passes it with the "OlaErrHelp" key to LocalizeSystemError together with the activation
    /// error. Both ActivationError and the licensing branch of Result depend on this.
    /// </summary>
    private string LocalizeErrorInfo()
    {
        var licensingErrorInfo = LocalizeEnum(ReportLocFiles.CommonLocalizationFile, "LicensingErrorInfo_", SourceEvent.LicensingErrorInfo);
        return LocalizeSystemError(SourceEvent.ActivationError, "OlaErrHelp", licensingErrorInfo);
    }

    /// <summary>
    /// Settings text exists only for settings import/export errors; LocalizeSettings receives the
    /// whole event and not a single field.
    /// </summary>
    private string GetSettings()
    {
        return SourceEvent.Type switch
        {
            ReportType.SystemAudit_ProductSettingsImportExportError
                    => LocalizeSettings(SourceEvent),
            _ => string.Empty
        };
    }
}
