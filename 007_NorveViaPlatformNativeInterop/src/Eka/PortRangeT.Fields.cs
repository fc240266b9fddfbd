// The End that PortRangeT.cs compares in Equals and does not declare. The native layout gives no
// offsets: inferred, the second unsigned 16-bit port, right after Start (which takes the first two bytes).
namespace NorveVia.Platform.NativeInterop.Eka
{
    public partial class PortRangeT
    {
        public unsafe ushort End
        {
            get { var result = *(ushort*)((byte*)GetNativeValue() + 2); System.GC.KeepAlive(this); return result; }
            set { *(ushort*)((byte*)GetNativeValue() + 2) = value; System.GC.KeepAlive(this); }
        }
    }
}
