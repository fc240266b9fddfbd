// The fields of the records in NorveVia.Platform.Legacy.Eka.Updater.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Updater
{
    public partial class ProgressInfo
    {
        public unsafe uint State
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 0)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint Percent
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 4)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe ulong DownloadedSizeTotal
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 8)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint DownloadSpeed
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 16)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 16)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
