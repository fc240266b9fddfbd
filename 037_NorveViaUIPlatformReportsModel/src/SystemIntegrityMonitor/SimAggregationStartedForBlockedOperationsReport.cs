/*
 * Maps each row of the aggregation-started-for-blocked-operations view to an object, reading the
 * aggregation type enum and the object name alongside the fields inherited from BaseEvent.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimAggregationStartedForBlockedOperationsReport_raw_View")]
    public sealed class SimAggregationStartedForBlockedOperationsReport : BaseEvent
    {
        [Column("aggregationType"), NotNull]
        public AggregationType AggregationType { get; set; }

        [Column("objectName"), NotNull]
        public String ObjectName { get; set; }
    }
}
