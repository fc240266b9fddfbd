/*
 * Flat row type that combines fields from the sandbox event kinds on top of the application detect
 * object info. EventType tells which kind a row holds. Nearly every added member is nullable or a
 * reference type, so one row type can hold any kind without a value in each member.
 */
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb.EventContext.ObjectPreprocessCanceled;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.Kes.EDR;
    
namespace NorveVia.UI.Platform.Reports.Model;

public sealed class SandboxMergedEvent() : ApplicationDetectObjectInfoReport()
{
    public SandboxEventType EventType { get; set; }

    /// <summary>
    /// DecisionReason, Error and SessionId have internal setters, so only code in this assembly can
    /// assign them.
    /// </summary>
    public DecisionReason? DecisionReason { get; internal set; }

    public Reason Reason { get; set; }
    public int? Error { get; internal set; }
    public int? SessionId { get; internal set; }
    public string Md5 { get; set; }
    public string Sha256 { get; set; }
    public string RequestUri { get; set; }
    public string Description { get; set; }
    public string TaskName { get; set; }
    public SkipResponseReason? SkipResponseReason { get; set; }
    /// <summary>
    /// Has the same type as ErrorCode on SandboxInternalErrorReport, but nullable here.
    /// </summary>
    public InternalErrorCode? InternalErrorCode { get; set; }
    public long? MultitaskStorageSize { get; set; }
    public long? MultitaskStorageSizeLimit { get; set; }
    public long? MultitaskQueueSize { get; set; }
    public string SsbMultitasksPath { get; set; }
    public string ClientCertificateThumbprint { get; set; }
    public string ServerCertificateThumbprint { get; set; }
    public string VerdictName { get; set; }
    public DetectDanger? VerdictDanger { get; set; }
    public DetectStatus? VerdictStatus { get; set; }
    public AvDetectType? VerdictType { get; set; }
    public string ScanTaskType { get; set; }
    public string HostName { get; set; }
    public int? PortNumber { get; set; }
}
