// The fields that Device's Equals compares and its file does not hold, laid out after the 32-byte name in
// the order the code names them: the device type (a 4-byte value at 32; no file names its values), its
// VID/PID and its id (texts at 40 and 72). The layout is inferred.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class Device
    {
        public unsafe uint Type
        {
            get { var res = *(uint*)((byte*)GetNativeValue() + 32); global::System.GC.KeepAlive(this); return res; }
        }

        public unsafe string VidPid
        {
            get { string res = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 40))); global::System.GC.KeepAlive(this); return res; }
        }

        public unsafe string Id
        {
            get { string res = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 72))); global::System.GC.KeepAlive(this); return res; }
        }
    }
}
