// The text helper that the exclusion rules' string getters call (ExclusionsSettings/ksc_settings_compatibility.cs):
// the characters of a native text buffer, read through Module1 as the other text fields are. Written from its
// callers; no other copy stands in the interop.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class NativeStringHelpers
    {
        internal static unsafe char* GetCharPointer(global::NativeLayouts.types.NativeTextBuffer* text)
        {
            return global::Module1.ReadNativeTextChars(text);
        }
    }
}
