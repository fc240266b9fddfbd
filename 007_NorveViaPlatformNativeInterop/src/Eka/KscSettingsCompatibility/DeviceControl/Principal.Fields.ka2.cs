// The fields of the device control Principal record that its Equals compares beside its Sid. The layout is inferred from the callers,
// not known: the fields follow in the order Equals reads them, after the Sid vector at offset 0; a native text takes 32
// bytes, a vector 16, a state or percent 4 bytes (the principal's type is PrincipalType, which the Kes pages name), a duration or count 8.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class Principal
    {
        public unsafe PrincipalType Type
        {
            get
            {
                PrincipalType result = *(PrincipalType*)((byte*)GetNativeValue() + 16);
                global::System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(PrincipalType*)((byte*)GetNativeValue() + 16) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Login
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 24)));
                global::System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 24), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
