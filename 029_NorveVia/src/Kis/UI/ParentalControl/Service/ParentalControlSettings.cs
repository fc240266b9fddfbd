using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    /// <summary>
    /// A user's entry of the parental control task settings (the per-user list's entry for the
    /// user id).
    /// </summary>
    public static class ParentalControlSettings
    {
        public static ParentalControlExUserSettings GetPerUserSettings(this ParentalControlExTaskSettings settings, string userId)
        {
            return settings.GetUserSettings(userId);
        }

        /// <summary>
        /// Reads the settings the controller holds now.
        /// </summary>
        public static ParentalControlExUserSettings GetPerUserSettings(ISettingsWithEnabled<ParentalControlExTaskSettings> settingsController, string userId)
        {
            return settingsController.GetSettings().GetUserSettings(userId);
        }
    }
}
