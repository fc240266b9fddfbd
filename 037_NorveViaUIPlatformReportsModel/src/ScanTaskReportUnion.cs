/*
 * Adds a third slot for OdsScanTaskFinishedReport rows to the scan task union. When that slot is
 * set, its timestamp, severity and event id take precedence over the base union's choice.
 */
using NorveVia.UI.Platform.Core.Helpers;
using NorveVia.UI.Platform.Reports.Model.Scan.Group;

namespace NorveVia.UI.Platform.Reports.Model;

public sealed class ScanTaskReportUnion : TaskReportUnion<ScanTaskReport, ScanTaskProfileReport>
{
    public OdsScanTaskFinishedReport? OdsScanTaskFinishedReport { get; set; }

    public override long TimeStamp => OdsScanTaskFinishedReport?.TimeStamp ?? base.TimeStamp;

    public override NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity Severity => OdsScanTaskFinishedReport?.Severity ?? base.Severity;

    public override int EventId => OdsScanTaskFinishedReport?.EventId ?? base.EventId;
}
