#region Using

using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

#endregion

namespace NorveVia.UI.Platform.Ipm.Services;

public interface IIpmViewNavigator
{
    /// <summary>
    /// Use this command to open a troubleshooting window.
    /// </summary>
    /// <param name="reportType">Type of report.</param>
    /// <param name="traceFolder">Path to trace folder.</param>
    void ShowTfuTroubleshootWindow(ReportType reportType, string traceFolder);

    /// <summary>
    /// autoOpen defaults to false, so callers must opt in to opening the item automatically.
    /// </summary>
    void ShowNewsItem(GenericNewsItem news, PurchaseScenario scenario, bool autoOpen = false);
}
