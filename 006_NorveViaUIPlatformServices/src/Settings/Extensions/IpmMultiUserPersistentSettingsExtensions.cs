namespace NorveVia.UI.Platform.Services.Settings.Extensions
{
    using System.Linq;

    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

	using UI.Common.Eka;
	using UI.Framework.Guards;

	/// <summary>
	/// Represents public methods to manipulate <see cref="IpmMultiUserPersistentSettings"/> entity.
	/// </summary>
	public static class IpmMultiUserPersistentSettingsExtensions
    {
        /// <summary>
        /// Returns <see cref="IpmUserPersistentSettings"/> by <paramref name="sid"/>.
        /// If user <paramref name="settings"/> not found, returns Default user settings.
        /// </summary>
        /// <param name="settings">
        /// Represents <see cref="IpmMultiUserPersistentSettings"/> entity.
        /// </param>
        /// <param name="sid">
        /// User sid.
        /// </param>
        /// <returns>
        /// Returns <see cref="IpmUserPersistentSettings"/> by <paramref name="sid"/>.
        /// If the <see cref="IpmUserPersistentSettings"/> entity not found returns <see cref="IpmMultiUserPersistentSettings.DefaultUserSettings"/>.
        /// </returns>
        public static IpmUserPersistentSettings GetUserSettings(this IpmMultiUserPersistentSettings settings, string sid)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            Guard.ArgumentIsNotNull(sid, nameof(sid));

            var settingsItem = settings.GetUserSettingsOrDefault(sid);

            // Fallback order is the user's own entry, then DefaultUserSettings, then a fresh
            // instance, so callers never get null. Every returned object is a copy, so editing it
            // leaves stored data unchanged until UpdateUserSettings is called.
            return settingsItem?.Settings.DeepCopy() ?? settings.DefaultUserSettings?.DeepCopy() ?? new IpmUserPersistentSettings();
        }

        /// <summary>
        /// Updates <see cref="IpmUserPersistentSettings"/> setting for user by <paramref name="sid"/>.
        /// If the user settings not found, creates a new <see cref="IpmUserPersistentSettings"/> entity.
        /// </summary>
        /// <param name="settings">
        /// Represents <see cref="IpmMultiUserPersistentSettings"/> entity.
        /// </param>
        /// <param name="sid">
        /// User sid.
        /// </param>
        /// <param name="userSettings">
        /// User settings which will be set to <see cref="IpmMultiUserPersistentSettings"/>.
        /// </param>
        public static void UpdateUserSettings(this IpmMultiUserPersistentSettings settings, string sid, IpmUserPersistentSettings userSettings)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNull(sid);
            Guard.ArgumentIsNotNull(userSettings);

            // The copy is made before storing, so later edits by the caller to the passed object
            // do not reach the stored settings.
            userSettings = userSettings.DeepCopy();

            var settingsItem = settings.GetUserSettingsOrDefault(sid);
            if (settingsItem != null)
            {
                // The existing entry keeps its position and stored sid casing; only its settings
                // are swapped.
                settingsItem.Settings = userSettings;
                return;
            }

            settingsItem = new InternalIpmUserPersistentSettings
            {
                UserSid = sid,
                Settings = userSettings,
            };

            // A new entry is added only when no case-insensitive match exists, which keeps one
            // entry per sid through this method.
            settings.PerUserSettings.Add(settingsItem);
        }

        private static InternalIpmUserPersistentSettings GetUserSettingsOrDefault(this IpmMultiUserPersistentSettings settings, string sid)
		{
			// Sids are compared ordinal and case-insensitive, so "S-1-5-21" and "s-1-5-21" find
			// the same entry. When several entries match, only the first is read or updated.
			return settings.PerUserSettings.FirstOrDefault(s => string.Equals(s.UserSid, sid, System.StringComparison.OrdinalIgnoreCase));
		}
	}
}
