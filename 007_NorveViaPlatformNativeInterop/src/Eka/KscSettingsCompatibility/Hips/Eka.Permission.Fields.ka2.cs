// The flags that Permission's Equals compares after Type. The layout is inferred from the callers, not
// known: one byte a flag, in the order Equals reads them, right after the 4-byte Type at offset 0.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class Permission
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
        public unsafe bool Log
        {
            get
            {
                bool result = *(bool*)((byte*)GetNativeValue() + 5);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
