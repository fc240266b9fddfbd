/*
 * Common performance event; the providers set Type to the mode that produced it.
 */
namespace NorveVia.UI.Platform.Reports.Model.Performance;

using NorveVia.UI.Platform.Reports.Model.Common;

public sealed class PerformanceEvent : BaseEvent
{
    public PerformanceEventType Type { get; set; }
}
