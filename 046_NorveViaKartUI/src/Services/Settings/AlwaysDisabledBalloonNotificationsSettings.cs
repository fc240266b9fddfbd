using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kart.UI.Services.Settings
{
    /// <summary> Принудительно загашает звук при показе баллуна </summary>
    public sealed class AlwaysDisabledBalloonNotificationsSettings : IBalloonNotificationsSettings
    {
        /// <summary>
        /// Always false, so balloons show without sound whatever the user settings.
        /// </summary>
        public bool IsSoundEnabled => false;
    }
}
