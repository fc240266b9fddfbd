// The fields of the records in NorveVia.Platform.Legacy.Eka.Ksn.CloudInfo.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo
{
    public partial class ResponseV1
    {
        public unsafe uint MalwareApplications
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint TotalFiles
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 12)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 12)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint KnownFilesPercentage
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 16)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 16)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint KnownHostsPercentage
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 20)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 20)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint ProtectedUsers
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 24)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 24)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool BlockedThreats
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 28)) != 0; global::System.GC.KeepAlive(this); return value; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 28)) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }

        public unsafe ulong ResponseTimestamp
        {
            get { var value = *((ulong*)((byte*)GetNativeValue() + 32)); global::System.GC.KeepAlive(this); return value; }
            set { *((ulong*)((byte*)GetNativeValue() + 32)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint CategorizedFileCounter
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 40)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 40)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
