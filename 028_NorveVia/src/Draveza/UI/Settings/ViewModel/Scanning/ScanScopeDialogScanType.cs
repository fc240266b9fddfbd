/*
 * Lists scan types with fixed, non-consecutive values, CustomAreaScan being -2; no member is 0,
 * the default.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    public enum ScanScopeDialogScanType
    {
        FullScan    = 1,
        CriticalAreaScan = 3,
        FileAntivirusScan = 4,
        VulnerabilityScan = 5,
        CustomAreaScan = -2,
        ContextScan = 12
    }
}
