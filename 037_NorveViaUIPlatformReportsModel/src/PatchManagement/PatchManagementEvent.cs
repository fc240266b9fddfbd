/*
 * In-memory patch management event with no table mapping. It collects product, package, download
 * and update-count fields beside the BaseEvent data.
 */
namespace NorveVia.UI.Platform.Reports.Model.PatchManagement;

using NorveVia.UI.Platform.Reports.Model.Common;

public sealed class PatchManagementEvent : BaseEvent
{
    /// <summary>
    /// Computed on every read by casting the inherited EventId, so it has no setter and changes
    /// whenever EventId is set.
    /// </summary>
    public PatchManagementEventType EventType => (PatchManagementEventType)EventId;
    public string ProductName { get; set; } = null!;
    public string ProductVersion { get; set; } = null!;
    public string Vendor { get; set; } = null!;
    public string Url { get; set; } = null!;
    public string PackageName { get; set; } = null!;
    public int DownloadSize { get; set; }
    public string TargetVersion { get; set; } = null!;
    public int ProtocolError { get; set; }
    public int ErrorType { get; set; }
    public bool? Critical { get; set; }
    public int CriticalUpdates { get; set; }
    public int OptionalUpdates { get; set; }
    public DiscoveryTaskMode? StartMode { get; set; }
    public PatchManagementReportEventType Type { get; set; }

    public override string ToString() => $"{nameof(TaskId)}={TaskId} {nameof(Severity)}={Severity} {nameof(ProductName)}={ProductName}";
}
