// The fields that TemporaryPasswordSettings' Equals reads and its file does not hold. The native
// layout gives no offsets: inferred, after Enabled (offset 0), in the order the code names them; the
// expiration a time in Unix seconds and the areas the 22-byte AllowedAreas record, as the master
// password data beside it keeps them.
namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
    public partial class TemporaryPasswordSettings
    {
        public unsafe global::System.DateTime Expiration
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 8));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(ulong*)((byte*)GetNativeValue() + 8) = global::Module1.ToUnixSeconds(value);
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.AllowedAreas AllowedAreas
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.AllowedAreas(m_holder, (byte*)GetNativeValue() + 16);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
