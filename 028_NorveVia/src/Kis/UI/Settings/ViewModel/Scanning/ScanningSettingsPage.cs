namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    /// <summary>
    /// The scan kinds whose settings the scanning settings page lists, in the order it shows them
    /// (each opens through the matching <see cref="Services.Scan.IScanViewLauncher"/> method).
    /// </summary>
    public enum ScanningSettingsPage
    {
        FullScan,
        CriticalAreaScan,
        CustomScan,
        ContextScan,
        IdleScan,
        RemovableScan,
        VulnerabilityScan,
        IntegrityScan
    }
}
