using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    // The fields that SimAggregationStartedForBlockedOperationsReport.Members.cs's Equals reads and that file
    // does not hold, laid out as its sibling SimAggregationStartReport's (ReportRecords.Fields.cs):
    // the aggregation type after the ReportRecord fields (88), then the object name as a 32-byte native
    // text. The native layout gives no offsets: inferred.
    public partial class SimAggregationStartedForBlockedOperationsReport
    {
        public NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim.AggregationType AggregationType => (NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim.AggregationType)ReportFields.U32(this, 88);
        public String ObjectName => ReportFields.Text(this, 96);
    }
}
