namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// The groups of a settings catalog page, in the order the catalogs list them.
    /// </summary>
    public enum SettingsGroup
    {
        BasicProtection,
        AdvancedProtection,
        ExtendedSettings
    }
}
