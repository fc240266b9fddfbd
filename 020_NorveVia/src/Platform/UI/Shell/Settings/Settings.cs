namespace NorveVia.Platform.UI.Shell.Settings
{
    /// <summary>
    /// Settings area whose rules are checked. None is the default value.
    /// </summary>
    public enum SettingsType
    {
        None,
        ApplicationLaunchControl,
        DeviceControl,
        SystemIntegrityMonitor,
        // Named by the KES settings pages (device control, system integrity monitor); no file gives
        // their values: the next free ones.
        Localized,
        Protection
    }

    /// <summary>
    /// AllRulesDisabled reports whether every rule in the SettingsType area is disabled.
    /// </summary>
    public interface ITotalDisabledRulesCheckViewModel
    {
        bool AllRulesDisabled();

        SettingsType SettingsType { get; }
    }
}
