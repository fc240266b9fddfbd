namespace NorveVia.Platform.UI.Scan.ViewModel
{
    /// <summary>
    /// Scan threat result; Unknown is zero, the default value.
    /// </summary>
    public enum ThreatStatus
    {
        Unknown,
        NoTreates,
        ThreatsManaged,
        ThreatsNotManaged
    }
}
