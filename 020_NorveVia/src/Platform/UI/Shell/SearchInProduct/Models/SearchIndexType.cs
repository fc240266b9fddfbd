/*
 * Kinds of searchable index entry: page, feature card, settings tile or settings group.
 */
namespace NorveVia.Platform.UI.Shell.SearchInProduct.Models
{
    public enum SearchIndexType
    {
        Page,
        FeatureCard,
        SettingsTile,
        SettingsGroup
    }
}
