// Field properties of the log-inspector custom reports (DetectedCustomReport.cs,
// CustomReportsAgregationStartReport.cs, CustomReportsAgregationEndReport.cs) that their Equals
// compares and no file declares. The native layout is inferred from callers: after the 88 bytes of
// the ReportRecord base, 32-byte native texts in the order Equals names them.
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.LogInspector
{
    public partial class DetectedCustomReport
    {
        public String RuleName => F.Text(this, 88);
        public String EventData => F.Text(this, 120);
    }

    public partial class CustomReportsAgregationStartReport
    {
        public String RuleName => F.Text(this, 88);
    }

    public partial class CustomReportsAgregationEndReport
    {
        public String RuleName => F.Text(this, 88);
        public UInt32 CountReports => F.U32(this, 120);
        public DateTime AgregationStartTime => F.Time(this, 128);
        public DateTime LastAgregatedEventTime => F.Time(this, 136);
    }
}
