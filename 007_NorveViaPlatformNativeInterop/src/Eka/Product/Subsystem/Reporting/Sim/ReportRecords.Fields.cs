using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    // The fields of the records in ReportRecords.cs that their Equals reads. The native layouts give
    // no offsets: the layout is inferred from the callers, as in ReportRecord.Fields.cs: after the
    // ReportRecord fields (which end at 88), in the order that Equals names them, four-byte numbers
    // and enums, eight-byte counters and times, 32-byte native texts.

    public partial class SimAggregationStartReport
    {
        public NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim.AggregationType AggregationType => (NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim.AggregationType)ReportFields.U32(this, 88);
        public String ObjectName => ReportFields.Text(this, 96);
    }

    public partial class SimAggregationEndReport
    {
        public String RuleName => ReportFields.Text(this, 88);
        public String ObjectName => ReportFields.Text(this, 120);
        public UInt64 ModificationsCount => ReportFields.U64(this, 152);
        public DateTime AggregationStartTime => ReportFields.Time(this, 160);
        public DateTime LastAggregatedEventTime => ReportFields.Time(this, 168);
    }

    public partial class SimSnapshotCreatedReport
    {
        public UInt64 CreatedCount => ReportFields.U64(this, 88);
    }

    public partial class SimSnapshotUpdatedReport
    {
        public UInt64 CreatedCount => ReportFields.U64(this, 88);
        public UInt64 DeletedCount => ReportFields.U64(this, 96);
        public UInt64 ChangedCount => ReportFields.U64(this, 104);
    }

    public partial class SimUnresolvedUserNameReport
    {
        public String Login => ReportFields.Text(this, 88);
    }
}
