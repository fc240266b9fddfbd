/*
 * Exposes whether balloon notifications play a sound.
 */
namespace NorveVia.UI.Platform.Services.Settings
{

public interface IBalloonNotificationsSettings
{
    bool IsSoundEnabled { get; }
}

} // NorveVia.UI.Platform.Services.Settings
