// The fields of the records in Eka.Product.Subsystem.Reporting.Sim.cs that their Equals reads and that
// file does not hold: the 4-byte gaps its own offsets leave, the modification type after the ReportRecord
// fields (88, before RuleId at 92) and the registry object type after RuleName (156, before
// RegistryKeyName at 160). Typed as the other Sim records' .Fields.cs type them (4-byte values).
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    public partial class SimFileChangedReport
    {
        public unsafe uint ModificationType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 88)); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class SimFileChangeBlockedReport
    {
        public unsafe uint ModificationType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 88)); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class SimRegistryChangedReport
    {
        public unsafe uint ModificationType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 88)); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe uint ObjectType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 156)); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
