// The fields of the records in BrowserSslProblemInfo.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class BrowserSslProblemInfo
    {
        public unsafe BrowserSslProblemType ProblemType
        {
            get { var value = *((BrowserSslProblemType*)((byte*)GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return value; }
            set { *((BrowserSslProblemType*)((byte*)GetNativeValue() + 4)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe string BrowserName
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe string BrowserImagePath
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40))); global::System.GC.KeepAlive(this); return value; }
            set { global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40), value); global::System.GC.KeepAlive(this); }
        }

        public unsafe uint Profile
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 72)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 72)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
