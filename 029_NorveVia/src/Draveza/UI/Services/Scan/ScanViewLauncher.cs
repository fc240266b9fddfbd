/*
 * Opens scan pages in the main window through the navigation object inherited from
 * ScanViewLauncherBase, one page per method.
 */
using NorveVia.Kis.UI.Scan.View;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.TotalScan.View;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Services.Scan;
public class ScanViewLauncher : ScanViewLauncherBase
{
    public ScanViewLauncher(IUnityContainer container, ProductType productType)
        : base(container, productType)
    {
    }

    public override void ShowScan()
    {
        _navigationInMainWindow.Value.ShowInMainWindow<ScanTaskManager>();
    }

    public override void ShowTotalScan(bool startScan)
    {
        // The start flag is not acted on here. It is only handed to TotalScanPage under the
        // resource key StartScanParameter.
        Dictionary<string, object>? resources = new Dictionary<string, object> { { "StartScanParameter", startScan } };
        _navigationInMainWindow.Value.ShowInMainWindow<TotalScanPage>(resources);
    }

    public override void ShowVulnerabilityScanPage()
    {
        _navigationInMainWindow.Value.ShowInMainWindow<VulnerabilityScan>();
    }
}
