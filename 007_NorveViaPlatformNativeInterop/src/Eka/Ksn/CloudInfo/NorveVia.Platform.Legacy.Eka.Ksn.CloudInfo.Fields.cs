// The fields of the records in NorveVia.Platform.Legacy.Eka.Ksn.CloudInfo.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types are those KsnInfoProvider copies them into (CloudInfoStatistics: counters 8 bytes,
// percentages float, CategorizedFileCounter 4 bytes, the timestamp native seconds since 1970).
namespace NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo
{
    public partial class ResponseV1
    {
        /// <summary>A new native record, which the cloud info service fills (TryGetActualEx takes it by ref).</summary>
        public ResponseV1() { }

        public unsafe ulong MalwareApplications
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 8)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe ulong TotalFiles
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 16)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 16)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe float KnownFilesPercentage
        {
            get { var value = *((float*)((byte*)GetNativeValue() + 24)); global::System.GC.KeepAlive(this); return value; }
            set { *((float*)((byte*)GetNativeValue() + 24)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe float KnownHostsPercentage
        {
            get { var value = *((float*)((byte*)GetNativeValue() + 28)); global::System.GC.KeepAlive(this); return value; }
            set { *((float*)((byte*)GetNativeValue() + 28)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe ulong ProtectedUsers
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 32)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 32)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe ulong BlockedThreats
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 40)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 40)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe System.DateTime ResponseTimestamp
        {
            get { var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 48)); System.GC.KeepAlive(this); return value; }
        }

        public unsafe uint CategorizedFileCounter
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 56)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 56)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
