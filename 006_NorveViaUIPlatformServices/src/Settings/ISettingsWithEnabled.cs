namespace NorveVia.UI.Platform.Services.Settings
{

/// <summary>
/// Typed settings that can also be switched on and off as a whole.
/// </summary>
public interface ISettingsWithEnabled<TSettings> : ISettings<TSettings>, IEnableable
{
}

/// <summary>
/// Settings with an on/off switch and preset security levels.
/// </summary>
public interface ISettingsWithEnabledAndLevel<TSettings> : ISettingsWithEnabled<TSettings>, ISettingsWithLevel<TSettings>
{
}

/// <summary>
/// Settings with an on/off switch and levels whose edits stay pending until applied.
/// </summary>
public interface ISettingsWithEnabledAndLevelAndDeffered<TSettings> : ISettingsWithEnabledAndLevel<TSettings>, IDeferredChanges
{
}

} // NorveVia.UI.Platform.Services.Settings
