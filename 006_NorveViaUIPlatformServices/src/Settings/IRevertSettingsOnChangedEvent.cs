namespace NorveVia.UI.Platform.Services.Settings
{

/// <summary>
/// Lets a settings object decide whether provider change events overwrite its local edits.
/// </summary>
public interface IRevertSettingsOnChangedEvent
{
    // if true changes events from provider will revert changes made by this settings
    bool RevertSettingsOnChangedEvent { get; set; }
}

} // NorveVia.UI.Platform.Services.Settings
