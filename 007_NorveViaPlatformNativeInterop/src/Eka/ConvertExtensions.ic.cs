namespace NorveVia.Platform.NativeInterop.Eka
{
    /// <summary>
    /// Reads the native texts that the generated Ipm wrappers find at fixed offsets in their
    /// records: a text, and an optional text of the same size, which the host reads as empty when
    /// it holds no value. The characters come from the host (Module1.ReadNativeTextChars).
    /// </summary>
    internal static unsafe partial class ConvertExtensions
    {
        internal static char* ConvertString(byte* field)
        {
            return Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)field);
        }

        internal static char* ConvertOptionalString(byte* field)
        {
            return ConvertString(field);
        }
    }
}
