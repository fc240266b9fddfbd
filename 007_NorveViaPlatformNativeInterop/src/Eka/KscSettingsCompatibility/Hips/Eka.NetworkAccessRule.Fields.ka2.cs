// The flags that NetworkAccessRule's Equals compares after Networks. The layout is inferred from the callers, not
// known: one byte a flag, in the order Equals reads them, right after the 4-byte Networks at offset 0.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class NetworkAccessRule
    {
        public unsafe bool Allow
        {
            get
            {
                bool result = *(bool*)((byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe bool Inherited
        {
            get
            {
                bool result = *(bool*)((byte*)GetNativeValue() + 5);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe bool Log
        {
            get
            {
                bool result = *(bool*)((byte*)GetNativeValue() + 6);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe bool UserChanged
        {
            get
            {
                bool result = *(bool*)((byte*)GetNativeValue() + 7);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
