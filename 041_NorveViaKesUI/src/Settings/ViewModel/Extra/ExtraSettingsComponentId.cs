/*
 * Identifies the sections of the extra settings area, from threats and exclusions to settings
 * management.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Extra
{
    public enum ExtraSettingsComponentId
    {
        ThreatsAndExclusions,
        General,
        Reports,
        Network,
        Interface,
        SettingsManagement
    }
}
