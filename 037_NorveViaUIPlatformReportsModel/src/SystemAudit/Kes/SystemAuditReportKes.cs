/*
 * Flat model that gathers fields from several KES system audit report kinds into one object. These
 * include licensing data, the values held by SystemAuditSelfDefenceReport and
 * SystemAuditSslInvalidCertificateReport, traffic processing, secure desktop results and scan
 * settings. Unlike the entities beside it, it carries no Table or Column attributes. It also
 * implements the scan task profile settings report interface.
 */
using System;
using LinqToDB.Mapping;

using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Enums.KesSpecific;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Enums.TrafficProcessing;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor;
using IpAddress = NorveVia.UI.Platform.Reports.Model.Common.IpAddress;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes;
public sealed class SystemAuditReportKes : SystemAuditBaseReport, Scan.IScanTaskProfileSettingsReport
{
    public ReportType Type { get; set; }

    public int DaysTill { get; set; }

    public LicensingErrorInfo? LicensingErrorInfo { get; set; }

    /// <summary>
    /// Non-nullable value fields such as this one read as zero or false when a report kind does not
    /// set them. The nullable ones stay null instead.
    /// </summary>
    public int ActivationError { get; set; }

    public State ProductState { get; set; }

    public long KeyExpirationDate { get; set; }

    public LicensingVerdict LicensingVerdict { get; set; }

    public string? CallingModulePath { get; set; }

    public AppResult CalledFunctionCode { get; set; }

    public string? TargetServer { get; set; }

    public string? ResourceName { get; set; }

    public string? Domain { get; set; }

    public CertificateStatus? CertificateStatus { get; set; }

    /// <summary>
    /// The alias makes this the model's own IpAddress type, not a type of the same name from the
    /// imported namespaces.
    /// </summary>
    public IpAddress? IpAddress { get; set; }

    public ProtocolType? Protocol { get; set; }

    public bool IsProxy { get; set; }

    public TrafficProcessingDataSource DataSource { get; set; }

    public InputCredentialResult? SdResult { get; set; }

    public SecureDesktopRequestReason? SdReason { get; set; }

    /// <summary>
    /// Internal setter: only code in this assembly can fill it. The same holds for
    /// ObjectRestorePath, both watch times, the two suspicious frequency values and Account.
    /// </summary>
    public string? ObjectPath { get; internal set; }

    public string? Object { get; set; }

    public string? ObjectRestorePath { get; internal set; }

    public int? ProblemsFound { get; set; }

    public int? ProblemsFixed { get; set; }

    public int? Error { get; set; }

    public Verdict? Verdict { get; set; }

    public DecisionReason? DecisionReason { get; set; }

    public SslConnectionBrokenReason? BrokenReason { get; set; }

    public long? CurrentWatchTime { get; internal set; }

    public long? PreviousWatchTime { get; internal set; }

    public long? SuspiciousFrequencyPeriodInMinutes { get; internal set; }

    public long? SuspiciousFrequencyTimes { get; internal set; }

    public string? Account { get; internal set; }

    public SslVersion? SslVersion { get; set; }

    public string? AdditionalInfo { get; set; }

    public string? SvmAddress { get; set; }

    public string? ViisAddress { get; set; }

    public bool SettingsUseIStreams { get; set; }

    public bool SettingsUseIChecker { get; set; }

    public SettingsLevel SettingsLevel { get; set; }

    public ScanAction ScanAction { get; set; }

    public HeuristicLevel HeuristicLevel { get; set; }
}
