// The size limit that BackupStorageSizeLimit's Equals compares after Enabled: a uint policy value. The layout
// is inferred from the callers, not known: after the 3-byte bool policy value Enabled at offset 0, at the next
// 4-byte boundary.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class BackupStorageSizeLimit
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a Size
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
