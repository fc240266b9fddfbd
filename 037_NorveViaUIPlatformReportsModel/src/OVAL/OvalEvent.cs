/*
 * Event shape that OvalProvider builds from profile reports, tagging each one with an
 * OvalEventType.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.OVAL;
public sealed class OvalEvent : BaseAvProfileReportEvent
{
    public OvalEventType EventType { get; set; }
}
