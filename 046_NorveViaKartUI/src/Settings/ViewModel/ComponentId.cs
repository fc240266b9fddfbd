namespace NorveVia.Kart.UI.Settings.ViewModel
{
    /// <summary>
    /// The components listed on the settings page, each opening its own settings page.
    /// </summary>
    public enum ComponentId
    {
        TypeObjects,
        SharedFolders,
        ExploitPrevention,
        RemediationEngine,
        PasswordProtection,
        ProxySettings,
        Exclusions,
        BlockedItems,
        Notifications,
        SettingsControl
    }
}
