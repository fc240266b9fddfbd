// The fields of the records in ScreenMetrics.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch
{
    public partial class ScreenMetrics
    {
        public unsafe int Height
        {
            get { var value = *((int*)((byte*)GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return value; }
            set { *((int*)((byte*)GetNativeValue() + 4)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe int VirtualLeft
        {
            get { var value = *((int*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *((int*)((byte*)GetNativeValue() + 8)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe int VirtualTop
        {
            get { var value = *((int*)((byte*)GetNativeValue() + 12)); global::System.GC.KeepAlive(this); return value; }
            set { *((int*)((byte*)GetNativeValue() + 12)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe int VirtualWidth
        {
            get { var value = *((int*)((byte*)GetNativeValue() + 16)); global::System.GC.KeepAlive(this); return value; }
            set { *((int*)((byte*)GetNativeValue() + 16)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe int VirtualHeight
        {
            get { var value = *((int*)((byte*)GetNativeValue() + 20)); global::System.GC.KeepAlive(this); return value; }
            set { *((int*)((byte*)GetNativeValue() + 20)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
