namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// Tabs that ShowSettings can open.
    /// </summary>
    public enum SettingsTabId
    {
        Protection,
        Performance,
        Network,
        Scanning,
        Additional,
        Exclusions,
        SettingsControl,
        Interface,
        Reports,
        SelfDefence,
        // The settings catalog, which opens when no tab is named (no value given: the next one).
        Catalog
    }
}
