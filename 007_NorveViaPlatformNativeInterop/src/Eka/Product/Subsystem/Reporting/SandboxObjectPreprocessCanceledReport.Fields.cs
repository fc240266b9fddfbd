// The fields of the records in SandboxObjectPreprocessCanceledReport.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class SandboxObjectPreprocessCanceledReport
    {
        public unsafe string ObjectInfo
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe bool User
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 192)) != 0; global::System.GC.KeepAlive(this); return value; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 192)) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint ScanTaskType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 196)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 196)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint Reason
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 200)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 200)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
