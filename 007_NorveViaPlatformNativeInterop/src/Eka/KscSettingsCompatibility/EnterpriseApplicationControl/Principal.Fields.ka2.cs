// The login that the application control Principal's Equals compares after its Sid. The layout is inferred from the callers, not
// known: a 32-byte native text right after the Sid vector (16 bytes) at offset 0.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    public partial class Principal
    {
        /// <summary>
        /// A new native record, as the application control principal pages build one before they add it.
        /// </summary>
        public Principal() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0x1e92d12du))
        {
        }

        public unsafe string Login
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 16)));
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
