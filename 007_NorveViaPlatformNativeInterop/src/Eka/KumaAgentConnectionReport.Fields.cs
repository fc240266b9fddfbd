// The fields of the records in KumaAgentConnectionReport.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, as in its sibling KumaAgentConnectorReport: two
// 32-byte texts after the ReportRecord fields (88 and 120); the derived WrongCertificateAgentReport reads on at 152.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent
{
    public partial class KumaAgentConnectionReport
    {
        public unsafe string DestinationName
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 88))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 88), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string IpAddress
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 120))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 120), value); global::System.GC.KeepAlive(this); }
        }
    }
}
