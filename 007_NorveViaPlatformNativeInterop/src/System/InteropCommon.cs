namespace System
{
    /// <summary>
    /// The text conversion of the mixed-mode interop that the callback stubs call on the native
    /// strings they are handed (Eka.Product.Facade.BadUsbStateEventsStub.cs): the characters come
    /// from the same native reader as the other eka.types.ei texts (Module1.Getstr).
    /// </summary>
    internal static class InteropCommon
    {
        internal static unsafe string MarshUTF8String(eka.types.ei* text) => new string(global::Module1.Getstr(text));
    }
}
