/*
 * Maps each row of the CustomReportsAgregationEndReport_raw_View view onto an object through
 * LinqToDB attributes. It adds a rule name, an unsigned report count and two long time values to
 * the inherited event columns, and marks all four NotNull.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.LogInspector;
[Table(Name = "CustomReportsAgregationEndReport_raw_View")]
public sealed class CustomReportsAgregationEndReport : BaseEvent
{
    [Column(Name = "ruleName"), NotNull]
    public string RuleName { get; set; } = null!;

    [Column(Name = "countReports"), NotNull]
    public ulong CountReports { get; set; }

    [Column(Name = "agregationStartTime"), NotNull]
    public long AgregationStartTime { get; set; }

    [Column(Name = "lastAgregatedEventTime"), NotNull]
    public long LastAgregatedEventTime { get; set; }
}
