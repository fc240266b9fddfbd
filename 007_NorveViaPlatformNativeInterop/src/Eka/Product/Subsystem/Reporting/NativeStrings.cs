namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    /// <summary>
    /// The native text reader that the connector report records (Siem, Ndr, Kics) call on their
    /// 32-byte text slots.
    /// </summary>
    internal static class NativeStrings
    {
        internal static unsafe char* GetChars(eka.types.ei* text) => global::Module1.Getstr(text);
    }
}
