// The fields of CloudXdrConnectionReport that its Equals reads and its file does not hold: the address and
// the tunnel as texts (as the reports view copies them). The native layout gives no offsets: inferred, laid
// out after the report record's own fields, in the order Equals names them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.CloudXdrConnector
{
    public partial class CloudXdrConnectionReport
    {
        public unsafe string IpAddress
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string Tunnel
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 192))); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
