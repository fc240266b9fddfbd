/*
 * A settings source reports whether it has changes and writes them into a container on save.
 * Afterwards it is told whether the save succeeded, was cancelled, or failed.
 */
namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{

public interface ISettingsSource
{
    string Name { get; }
    bool HasChanges { get; }
    void SaveSettings(ISettingsContainer settingsContainer);
    void OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult);
}

public enum SaveSettingsResult
{
    Success,
    Cancelled,
    Error
}

} // NorveVia.UI.Platform.Services.Settings.AggregatedSettings
