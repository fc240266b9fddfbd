// The fields of the records in d14e2926-21c0-4a6e-a03a-f9c35639b454.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class Vulnerability
    {
        public unsafe uint VulnCount
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 0)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe string FilePath
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe ulong DetectionDate
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 40)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 40)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
