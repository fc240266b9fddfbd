// The second field of Limits that its Equals reads. The native record is an opaque 16 bytes
// (src/traffic_processing); the overall size takes the first 8 (OverallIncompleteSendSize reads it there), so the
// session count is read from the 8 after it, in the same signed-to-unsigned way. The offset is inferred.
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    public partial class Limits
    {
        public unsafe ulong SessionIncompleteSendCount
        {
            get
            {
                long num = *(long*)((byte*)GetNativeValue() + 8);
                System.GC.KeepAlive(this);
                return (ulong)num;
            }
            set
            {
                *(long*)((byte*)GetNativeValue() + 8) = (long)value;
                System.GC.KeepAlive(this);
            }
        }
    }
}
