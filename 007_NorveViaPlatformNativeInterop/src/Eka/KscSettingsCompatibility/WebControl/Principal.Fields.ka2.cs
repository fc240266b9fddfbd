// The login that the web control Principal's Equals compares after its Sid. The layout is inferred from the callers, not
// known: a 32-byte native text right after the Sid vector (16 bytes) at offset 0.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
{
    public partial class Principal
    {
        public unsafe string Login
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 16)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
