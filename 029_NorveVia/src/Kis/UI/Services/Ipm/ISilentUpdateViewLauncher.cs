/*
 * Opens a troubleshoot window for a report type and a trace folder.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;

namespace NorveVia.Kis.UI.Services.Ipm;

public interface ISilentUpdateViewLauncher
{
    void ShowTfuTroubleshootWindow(ReportType reportType, string traceFolder);
}
