namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper
{
    /// <summary>
    /// Reads the text fields of the mock stub records: a copy of the characters of a native wide
    /// string, so the result does not depend on native memory after the call.
    /// </summary>
    internal static class StructHelper
    {
        internal static unsafe string GetWString(global::eka.types.WideString* value)
        {
            return new string(Module1.GetChars(value));
        }
    }
}
