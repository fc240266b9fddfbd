// The fields of the records in ViisConnectionInfo.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    public partial class ViisConnectionInfo
    {
        public unsafe ViisConnectionStatus Status
        {
            get { var value = *((ViisConnectionStatus*)((byte*)GetNativeValue() + 0)); global::System.GC.KeepAlive(this); return value; }
            set { *((ViisConnectionStatus*)((byte*)GetNativeValue() + 0)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe string ServiceAddress
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); global::System.GC.KeepAlive(this); }
        }
    }
}
