namespace NorveVia.Kart.UI.Scan.ViewModel
{
    /// <summary>
    /// What the dashboard's scan panel shows, in the order ScanPanelViewModel checks it.
    /// </summary>
    public enum ScanState
    {
        Blocked,
        IsRunning,
        NotRunYet,
        Interrupted,
        Protected,
        Threats
    }
}
