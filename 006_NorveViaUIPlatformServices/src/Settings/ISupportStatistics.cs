/*
 * Marks settings that report their kind for statistics.
 */
namespace NorveVia.UI.Platform.Services.Settings
{

public interface ISupportStatistics
{
    SettingsKind SettingsKind { get; }
}

} // NorveVia.UI.Platform.Services.Settings
