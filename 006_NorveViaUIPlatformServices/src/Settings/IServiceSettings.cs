/*
 * Settings with an enabled state, tied to a named service.
 */
namespace NorveVia.UI.Platform.Services.Settings
{

public interface IServiceSettings<TSettings> :
    ISettingsWithEnabled<TSettings>
{
    string GetServiceName();
}
} // NorveVia.UI.Platform.Services.Settings
