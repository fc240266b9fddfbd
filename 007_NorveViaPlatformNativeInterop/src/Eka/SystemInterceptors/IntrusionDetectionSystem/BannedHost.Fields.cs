// The ban times of a banned host that its Equals reads and its file does not hold. The native layout gives no offsets:
// inferred after the optional address the file reads at 0 (an 8-byte slot), in the order Equals reads them, each a
// native timestamp of Unix seconds (8 bytes).
namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem
{
    public partial class BannedHost
    {
        public unsafe System.DateTime Time
        {
            get { var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 8)); System.GC.KeepAlive(this); return value; }
        }

        public unsafe System.DateTime ExpireTime
        {
            get { var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 16)); System.GC.KeepAlive(this); return value; }
        }
    }
}
