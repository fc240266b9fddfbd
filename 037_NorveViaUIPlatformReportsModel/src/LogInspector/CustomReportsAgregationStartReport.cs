/*
 * LinqToDB entity for the aggregation start report view that adds only a NotNull rule name to the
 * inherited event columns.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.LogInspector;
[Table(Name = "CustomReportsAgregationStartReport_raw_View")]
public sealed class CustomReportsAgregationStartReport : BaseEvent
{
    [Column(Name = "ruleName"), NotNull]
    public string RuleName { get; set; } = null!;
}
