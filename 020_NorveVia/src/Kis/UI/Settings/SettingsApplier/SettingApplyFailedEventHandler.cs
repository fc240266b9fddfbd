/*
 * Delegate for events reporting that applying a setting failed; it carries
 * SettingApplyFailedEventArgs.
 */
using NorveVia.Kis.UI.Settings.SettingsApplier;

namespace NorveVia.Kis.UI.Settings.SettingsApplier
{
    public delegate void SettingApplyFailedEventHandler(
        object sender,
        SettingApplyFailedEventArgs e);
}
