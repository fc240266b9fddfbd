/*
 * Reports that a settings object, which exposes its SettingsKind, has changed, for statistics.
 */
namespace NorveVia.UI.Platform.Services.Settings
{

public interface ISettingsManagerStatisticsService
{
    void SettingsChanged(ISupportStatistics settings);
}

} // NorveVia.UI.Platform.Services.Settings
