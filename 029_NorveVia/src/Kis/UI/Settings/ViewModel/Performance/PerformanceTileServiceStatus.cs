namespace NorveVia.Kis.UI.Settings.ViewModel.Performance
{
    /// <summary>
    /// What a performance settings tile shows: its feature blocked, or its schedule on or off.
    /// </summary>
    public enum PerformanceTileServiceStatus
    {
        Blocked,
        StateOn,
        StateOff
    }
}
