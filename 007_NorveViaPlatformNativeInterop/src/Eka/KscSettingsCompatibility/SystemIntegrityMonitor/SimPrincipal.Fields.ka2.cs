// The fields of the SimPrincipal record that its Equals compares beside its Sid. The layout is inferred from the callers,
// not known: the fields follow in the order Equals reads them, after the Sid vector at offset 0; a native text takes 32
// bytes, a vector 16, a state or percent 4 bytes (uint: the code names no enum for it), a duration or count 8.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class SimPrincipal
    {
        public unsafe string Login
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 16)));
                global::System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 16), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
