// The fields of the records in Eka.Product.Subsystem.Reporting.Fim.cs that their Equals reads and that
// file does not hold. The layout is inferred, not known: the rule severity right after the ReportRecord
// fields (24, the 4 bytes before each record's first own field at 28 or 32), the file-changed record's
// modification type in the 4 bytes before its RuleName (28), the aggregation-end record's in the 4 bytes
// between FilePath and ModificationsCount (124). The severity is the integrity monitor's RuleSeverity;
// the modification type a 4-byte value, as the Sim records' .Fields.cs type it.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Fim
{
    using RuleSeverity = global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor.RuleSeverity;

    public partial class FimFileChangedReport
    {
        public unsafe RuleSeverity RuleSeverity
        {
            get { var value = *((RuleSeverity*)((byte*)GetNativeValue() + 24)); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe uint ModificationType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 28)); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class FimAggregationStartReport
    {
        public unsafe RuleSeverity RuleSeverity
        {
            get { var value = *((RuleSeverity*)((byte*)GetNativeValue() + 24)); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class FimAggregationEndReport
    {
        public unsafe RuleSeverity RuleSeverity
        {
            get { var value = *((RuleSeverity*)((byte*)GetNativeValue() + 24)); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe uint ModificationType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 124)); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
