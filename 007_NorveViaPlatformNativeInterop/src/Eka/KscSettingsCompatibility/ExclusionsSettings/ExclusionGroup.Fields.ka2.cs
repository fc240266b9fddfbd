// The field of the ExclusionGroup record that its Equals compares after Name. The layout is inferred from the
// callers, not known: right after Name (a 32-byte native text at offset 0); the group id is a text (its callers
// match it against category ids, which they make from Guid strings).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class ExclusionGroup
    {
        public unsafe string Id
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
