// The fields of the BitlockerVolumeStatus record that its Equals compares. The layout is inferred from the callers,
// not known: the fields follow in the order Equals reads them, after VolumeId at offset 0; a native text takes 32
// bytes, a vector 16, a state or percent 4 bytes (uint: the code names no enum for it), a duration or count 8.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics
{
    public partial class BitlockerVolumeStatus
    {
        public unsafe string Letter
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string Label
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 64)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe uint State
        {
            get
            {
                uint result = *(uint*)((byte*)GetNativeValue() + 96);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe uint ConversionPercent
        {
            get
            {
                uint result = *(uint*)((byte*)GetNativeValue() + 100);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
