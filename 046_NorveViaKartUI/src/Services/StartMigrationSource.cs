namespace NorveVia.Kart.UI.Services
{
    /// <summary>
    /// Where the user started the migration from, as KesTrialEventsCollector reports it: the
    /// member's name is the value sent (JSON string enum), so the names stay as the callers spell them.
    /// </summary>
    public enum StartMigrationSource
    {
        Baloon,
        MainDashboardPage,
        ProtectionPage,
        UpgradeProtectionPage
    }
}
