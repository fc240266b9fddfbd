/*
 * Maps a reporting view onto an event entity that adds no members to its base event type.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.SystemAudit
{
    /// <summary>
    /// LinqToDB reads rows for this type from the named view.
    /// </summary>
    [Table("SimKscEventsLimitReachedReport_raw_View")]
    public sealed class SimKscEventsLimitReachedReport : BaseEvent
    {
    }
}
