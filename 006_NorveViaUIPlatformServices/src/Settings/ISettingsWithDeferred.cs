using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.UI.Platform.Services.Settings
{

/// <summary>
/// Typed settings whose edits stay pending until applied, and that save themselves as a source of
/// the aggregated settings save.
/// </summary>
public interface ISettingsWithDeferred<TSettings> : ISettings<TSettings>, IDeferredChanges, ISettingsSource, ISupportStatistics
{
}

} // NorveVia.UI.Platform.Services.Settings
