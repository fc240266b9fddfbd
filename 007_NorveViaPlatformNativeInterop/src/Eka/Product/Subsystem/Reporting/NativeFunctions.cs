namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    /// <summary>
    /// The native text reads and copies that the single-record report files (OdsScanTaskFinishedReport,
    /// AACReport, the system audit certificate reports) call on their fields.
    /// </summary>
    internal static class NativeFunctions
    {
        internal static unsafe char* GetChars(eka.types.WideString* text) => global::Module1.GetChars(text);

        internal static unsafe void AssignString(eka.types.WideString* target, eka.types.WideString* source) => global::Module1.AssignWideString(target, source);

        internal static unsafe void AssignApplication(product.subsystem.reporting.Application* target, product.subsystem.reporting.Application* source) => global::Module1.AssignReportApplication(target, source);
    }
}
