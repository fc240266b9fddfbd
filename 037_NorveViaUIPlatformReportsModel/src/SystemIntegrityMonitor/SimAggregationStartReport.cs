/*
 * Maps the start of a system integrity aggregation: its AggregationType and the object name,
 * beside the BaseEvent columns.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor;

[Table("SimAggregationStartReport_raw_View")]
public sealed class SimAggregationStartReport : BaseEvent
{
	#region Fields from view

	[Column("aggregationType"), NotNull] public AggregationType AggregationType { get; set; }
	[Column("objectName"), NotNull] public string ObjectName { get; set; }

	#endregion
}
