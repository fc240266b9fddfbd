/*
 * Names where a license warning panel sits; SettingsPage, value 0, is the default.
 */
namespace NorveVia.Kis.UI.Settings.UserControls
{
    public enum LicenseWarningPanelMode
    {
        SettingsPage,
        ProtectionComponentPage
    }
}
