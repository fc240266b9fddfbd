// The allowed areas that PrincipalAllowedAreas' Equals compares after the principal.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class PrincipalAllowedAreas
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.AllowedAreas AllowedAreas
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.AllowedAreas(m_holder, (byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                // The flags are plain bytes, so the record is copied as it lies: SaveSettings at
                // offset 0 and the other flags up to offset 21 (AllowedAreas.Fields.ka3.cs).
                global::System.Buffer.MemoryCopy(value.NativeValue, (byte*)GetNativeValue() + 64, 22, 22);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
            }
        }
    }
}
