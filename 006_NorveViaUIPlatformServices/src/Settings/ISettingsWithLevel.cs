/*
 * Extends typed settings with a current security level and a lookup of the settings for any given
 * level.
 */
using NorveVia.Platform.NativeInterop;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface ISettingsWithLevel<TSettings> : ISettings<TSettings>
{
    SettingsSecurityLevel CurrentLevel { get; set; }
    void SetGeneralCurrentSettingsLevel(SettingsSecurityLevel level);
    TSettings GetSettingsByLevel(SettingsSecurityLevel level);
}

} // NorveVia.UI.Platform.Services.Settings
