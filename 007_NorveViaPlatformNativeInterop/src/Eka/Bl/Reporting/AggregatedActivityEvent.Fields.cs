// The fields of the records in AggregatedActivityEvent.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    public partial class AggregatedActivityEvent
    {
        public unsafe uint TotalCount
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 4)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint LastTaskId
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint LastTaskGroup
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 12)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 12)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe ulong LastTimestamp
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 16)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 16)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint LastSeverity
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 24)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 24)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint EventData
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 28)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 28)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
