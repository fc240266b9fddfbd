using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    /// <summary>
    /// The native text reads and copies that the single-record report files (OdsScanTaskFinishedReport,
    /// AACReport, the system audit certificate reports) and the device control reports
    /// (DeviceControl.cs, MobileDevice.cs) call on their fields. Times are Unix seconds, as the other report times.
    /// </summary>
    internal static class NativeFunctions
    {
        internal static unsafe char* GetChars(eka.types.WideString* text) => global::Module1.GetChars(text);

        internal static unsafe void AssignString(eka.types.WideString* target, eka.types.WideString* source) => global::Module1.AssignWideString(target, source);

        internal static unsafe void AssignApplication(product.subsystem.reporting.Application* target, product.subsystem.reporting.Application* source) => global::Module1.AssignReportApplication(target, source);
    
        internal static unsafe void AssignString(eka.types.ei* target, eka.types.ei* source) => global::Module1.abxi(target, source);

        internal static unsafe char* GetStringData(eka.types.ei* text) => global::Module1.Getstr(text);

        internal static unsafe void AssignDevice(product.subsystem.reporting.Device* target, product.subsystem.reporting.Device* source) => global::Module1.AssignReportDevice(target, source);

        internal static unsafe void AssignAntiBridgingConnection(product.subsystem.reporting.AntiBridgingConnection* target, product.subsystem.reporting.AntiBridgingConnection* source) => global::Module1.AssignReportAntiBridgingConnection(target, source);

        internal static unsafe void AssignKeyboard(product.subsystem.reporting.Keyboard* target, product.subsystem.reporting.Keyboard* source) => global::Module1.AssignReportKeyboard(target, source);

        internal static DateTime ToDateTime(long time) => global::Module1.FromUnixSeconds(unchecked((ulong)time));
    }
}
