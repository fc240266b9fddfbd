using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    /// <summary>
    /// The two GetPerUserSettings overloads of the left-out Draveza/UI/ParentalControl/Service/ParentalControlSettings.cs
    /// (that file waits on ApplicationSettingsController <- ApplicationItem), as it writes them, for the callers that
    /// build now. This file goes when that one builds.
    /// </summary>
    public static class ParentalControlSettings
    {
        /// <summary>
        /// Gets the settings per user.
        /// </summary>
        /// <param name="parCtlTaskSettings">The par CTL task settings.</param>
        /// <param name="userProfileName">The user profile name.</param>
        /// <returns>The settings per user.</returns>
        public static ParentalControlExUserSettings GetPerUserSettings(
            this ISettingsWithEnabled<ParentalControlExTaskSettings> parCtlTaskSettings,
            string userProfileName)
        {
            // No empty-name check here, unlike the string overload below; the task settings are
            // read through GetSettings on every call.
            Guard.ArgumentIsNotNull(parCtlTaskSettings, null, nameof(parCtlTaskSettings));

            return parCtlTaskSettings.GetSettings().GetUserSettings(userProfileName);
        }

        /// <summary>
        /// Gets the settings per user.
        /// </summary>
        /// <param name="parCtlTaskSettings">The par CTL task settings.</param>
        /// <param name="userId">The user id.</param>
        /// <returns>Get per user settings</returns>
        public static ParentalControlExUserSettings GetPerUserSettings(
            this ParentalControlExTaskSettings parCtlTaskSettings,
            string userId)
        {
            Guard.ArgumentIsNotNull(parCtlTaskSettings, null, nameof(parCtlTaskSettings));
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty", nameof(userId));

            return parCtlTaskSettings.GetUserSettings(userId);
        }
    }
}
