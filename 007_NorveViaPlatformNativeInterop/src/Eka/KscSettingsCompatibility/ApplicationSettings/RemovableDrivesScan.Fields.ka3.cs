// The fields that RemovableDrivesScan's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class RemovableDrivesScan
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.RemovableDriveSizeLimit DriveMaxSizeLimit
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.RemovableDriveSizeLimit(m_holder, (byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ShowProgressBar
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 72);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf DisableScanStopping
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 75);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
