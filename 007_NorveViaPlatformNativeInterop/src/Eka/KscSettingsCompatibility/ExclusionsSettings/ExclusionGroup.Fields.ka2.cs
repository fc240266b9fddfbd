// The field of the ExclusionGroup record that its Equals compares after Name. The layout is inferred from the
// callers, not known: right after Name (a 32-byte native text at offset 0); the group id taken as a uint: the code names no wider type.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class ExclusionGroup
    {
        public unsafe uint Id
        {
            get
            {
                uint result = *(uint*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
