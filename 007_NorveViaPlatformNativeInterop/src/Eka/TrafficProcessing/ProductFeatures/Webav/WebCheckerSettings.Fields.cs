// The fields of the records in WebCheckerSettings.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Webav
{
    public partial class WebCheckerSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Webav.EmulateMode EmulateMode
        {
            get { var value = (global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Webav.EmulateMode)(*((uint*)((byte*)GetNativeValue() + 4))); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 4)) = (uint)value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint EmulateLevel
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint EmulateScriptMode
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 12)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 12)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint EmulateScriptLevel
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 16)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 16)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
