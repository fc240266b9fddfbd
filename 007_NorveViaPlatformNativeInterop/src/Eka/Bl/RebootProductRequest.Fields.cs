// The fields of the records in RebootProductRequest.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class RebootProductRequest
    {
        public unsafe bool ProcessReboot
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 4)) != 0; global::System.GC.KeepAlive(this); return value; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 4)) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool WasAlertSuppressed
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 5)) != 0; global::System.GC.KeepAlive(this); return value; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 5)) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
    }
}
