/*
 * LinqToDB entity for the custom rule detection view, adding a rule name and the event data as
 * required string columns to the inherited event fields.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.LogInspector;
[Table(Name = "DetectedCustomReport_raw_View")]
public sealed class DetectedCustomReport : BaseEvent
{
    [Column(Name = "ruleName"), NotNull]
    public string RuleName  { get; set; } = null!;

    [Column(Name = "eventData"), NotNull]
    public string EventData { get; set; } = null!;
}
