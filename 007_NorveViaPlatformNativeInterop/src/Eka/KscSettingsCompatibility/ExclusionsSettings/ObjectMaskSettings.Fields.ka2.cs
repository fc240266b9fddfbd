// The field of the ObjectMaskSettings record that its Equals compares after ObjectPath. The layout is inferred from the
// callers, not known: right after ObjectPath (a 32-byte native text at offset 0); the recursive flag one byte.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class ObjectMaskSettings
    {
        /// <summary>A new mask, filled through the setters (the exclusion dialog makes one so).</summary>
        public ObjectMaskSettings()
        {
        }

        public unsafe bool Recursive
        {
            get
            {
                bool result = *(bool*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 32) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
