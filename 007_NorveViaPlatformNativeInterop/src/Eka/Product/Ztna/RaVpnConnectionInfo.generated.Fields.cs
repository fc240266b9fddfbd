// The fields of the records in RaVpnConnectionInfo.generated.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna
{
    public partial class RaVpnConnectionInfo
    {
        public unsafe bool UserName
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 0)) != 0; global::System.GC.KeepAlive(this); return value; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 0)) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }

        public unsafe string ServerAddress
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string ServerTitle
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40), value); global::System.GC.KeepAlive(this); }
        }

        // Read as the DateTime and ConnectionState the Kes RaVpn task takes (Unix seconds, as the other datetime_t fields).
        public unsafe global::System.DateTime ConnectionStartTime
        {
            get { var value = global::Module1.FromUnixSeconds(*((ulong*)((byte*)GetNativeValue() + 72))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.RaVpnClient.ConnectionState State
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.RaVpnClient.ConnectionState)(*((uint*)((byte*)GetNativeValue() + 80))); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 80)) = (uint)value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint Reason
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 84)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 84)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint VpnProtocol
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 88)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 88)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool StateWasConnected
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 92)) != 0; global::System.GC.KeepAlive(this); return value; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 92)) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
    }
}
