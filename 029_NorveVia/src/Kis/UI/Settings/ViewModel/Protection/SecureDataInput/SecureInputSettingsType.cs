namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput
{
    /// <summary>
    /// Which secure-input settings an exclusion belongs to: the virtual keyboard's or the
    /// hardware-assisted input's; the secure keyboard and safe money lists name theirs.
    /// </summary>
    public enum SecureInputSettingsType
    {
        VirtualKeyboard,
        HardwareAssisted,
        SecureKeyboardSettings,
        SafeMoneySettings
    }

    /// <summary>
    /// An exclusion's state as the list shows it: its settings and whether it is an exclusion.
    /// </summary>
    public enum SecureInputExclusionItemState
    {
        VirtualKeyboardExclusionEnabled,
        VirtualKeyboardExclusionDisabled,
        HardwareAssistedExclusionEnabled,
        HardwareAssistedExclusionDisabled
    }
}
