// The fields of the records in DownloadScanReport.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class DownloadScanReport
    {
        public unsafe string FileName
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string FilePath
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 192))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 192), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string Signature
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 224))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 224), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe ulong SizeBytes
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 256)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 256)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
