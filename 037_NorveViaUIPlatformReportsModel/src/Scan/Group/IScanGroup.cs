/*
 * Describes one scan session as a report event that is also a group, exposing its scan type,
 * object and threat counts, progress, verdict and state as read-only values.
 */
using NorveVia.UI.Core.Collections.ViewModels;
using NorveVia.UI.Platform.Reports.Model.Common;


namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
  public interface IScanGroup : NorveVia.UI.Platform.Reports.Model.Common.IBaseEvent, NorveVia.UI.Core.Collections.ViewModels.IGroup
  {
    ScanType ScanType { get; }

    int SessionId { get; }

    long TimeStampStop { get; }

    long ObjectCount { get; }

    long ThreatCount { get; }

    double CompletionPercent { get; }

    string Description { get; }

    NorveVia.UI.Platform.Reports.Model.Common.Verdict Verdict { get; }

    ScanState State { get; }
  }
}
