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
        Catalog,
        // The general settings tab that Kis's, Kes's and Kart's toast/target handlers open (next value; no file gives one).
        General,
    }
}
