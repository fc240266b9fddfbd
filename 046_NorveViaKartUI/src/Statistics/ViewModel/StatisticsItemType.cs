namespace NorveVia.Kart.UI.Statistics.ViewModel
{
    /// <summary>
    /// Which activity count a statistics item shows; StatisticsItemFactory makes one item of each.
    /// </summary>
    public enum StatisticsItemType
    {
        TotalNumber,
        RealTimeProtection,
        MalwareScan,
        ScannedFiles,
        ScannedAppsProcesses,
        RolledBackFiles,
        BlockedApps,
        NetworkAttack,
        BlockedMachines,
        VulnerabilityScan
    }
}
