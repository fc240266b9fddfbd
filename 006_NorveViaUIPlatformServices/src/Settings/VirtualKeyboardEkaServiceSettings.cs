using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

namespace NorveVia.UI.Platform.Services.Settings
{
    /// <summary>
    /// Реализация настроек виртуальной клавиатуры (представляет doc_2.8 конфигурации в новом UI).
    /// </summary>
    public class VirtualKeyboardEkaServiceSettings: EkaServiceManagerSettingsBase<NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings>
    {
        /// <summary>
        /// Resolved once in the constructor, so every lookup in this instance uses the same user
        /// SID for its lifetime.
        /// </summary>
        private readonly string _currentUserId;
        
        public VirtualKeyboardEkaServiceSettings(SettingsKind settingsKind, 
            ISettingsManagerStatisticsService statistics, 
            IServiceManager serviceManager, 
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription, 
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier, IIdentityProvider identityProvider) : 
            base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, default(ServiceName))
        {
            // Fails fast on a null identity provider; the SID is read only here and never
            // refreshed.
            _currentUserId = Guard.EnsureArgumentIsNotNull(identityProvider).CurrentUserSid;
        }

        /// <inheritdoc/>
        public override NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings GetResetLevelSettings()
        {
            // There is no separate reset level for this configuration; callers must use
            // ResetSettingsToDefault instead.
            throw new System.NotSupportedException();
        }

        /// <inheritdoc/>
        public override bool IsDefault
        {
            get
            {
                var originalSettings = GetSettings();
                var userSettings = originalSettings.TryGetCurrentUserSettings(_currentUserId);
                // A user with no own entry counts as default. Otherwise only the ServiceSettings
                // parts are compared with the ".DEFAULT" entry, or with an empty entry where there is
                // none, as the lookups fall back to; so a differing UserId never makes the settings
                // non-default.
                return userSettings == null || (originalSettings.GetDefaultSettings() ?? new UserSettings()).ServiceSettings.Equals(userSettings.ServiceSettings);
            }
        }

        /// <inheritdoc/>
        public override void ResetSettingsToDefault()
        {
            var settings = GetSettings();
            // Removing the user's own entry makes later lookups fall back to the ".DEFAULT" entry,
            // which is how the reset takes effect.
            var currentUserSettings = settings.TryGetCurrentUserSettings(_currentUserId);
            if(null != currentUserSettings)
                settings.UserSettings.Remove(currentUserSettings);

            // The whole edited configuration, including every other user's entries, is stored back
            // in one step.
            Apply(_ => settings);
        }
    }

    /// <summary>
    /// Lookup and edit helpers for per-user entries in the UserSettings list, keyed by UserId, with
    /// the ".DEFAULT" entry as the shared fallback.
    /// </summary>
    public static class VirtualKeyboardFacadeSettingsExtension
    {
        /// <summary>
        /// Вернет настройки защиты аккаунта по умолчанию.
        /// </summary>
        public static UserSettings GetDefaultSettings(this NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings settings)
        {
            Guard.ArgumentIsNotNull(settings);

            // The shared defaults are held as an ordinary list entry under the reserved id
            // ".DEFAULT"; this returns null when no such entry exists.
            return settings.TryGetUserSettings(".DEFAULT");
        }

        /// <summary>
        /// Вернет настройки защиты аккаунта для конкретного пользователя.
        /// </summary>
        /// <param name="settings">Настройки защиты аккаунта.</param>
        /// <param name="userId">Идентификатор пользователя.</param>
        /// <returns>Настройки защиты аккаунта для пользователя.</returns>
        public static UserSettings TryGetUserSettings(this NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings settings, string userId)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNullOrEmpty(userId);

            // Only the first match is returned if several entries share the same UserId.
            return settings.UserSettings.FirstOrDefault(userSettings => userSettings.UserId == userId);
        }

        /// <summary>
        /// Вернет настройки защиты аккаунта для конкретного пользователя.
        /// Если настроек для данного пользователя не найдется, то новые настроек будут добавлены в конфигурацию.
        /// </summary>
        /// <param name="settings">Настройки защиты аккаунта.</param>
        /// <param name="userId">Идентификатор пользователя.</param>
        /// <returns>Настройки защиты аккаунта для пользователя.</returns>
        public static UserSettings GetOrCreateUserSettings(this NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings settings, string userId)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNullOrEmpty(userId);

            var userSettings = settings.TryGetUserSettings(userId);
            if (userSettings != null)
            {
                return userSettings;
            }

            // From here the new entry is created and added to the configuration itself, not
            // returned as a detached object.
            Trace.TraceInformation($"SecureInput: Virtual keyboard settings were created for user = {userId} from default settings.");
            // The ".DEFAULT" object itself is added here, not a copy, so with a default present
            // the same instance is in the list twice.
            settings.UserSettings.Add(settings.GetDefaultSettings() ?? new UserSettings());
            // Last() picks up the entry just added, which may be that shared default instance.
            userSettings = settings.UserSettings.Last();
            // Because the instance may be shared, setting UserId here can also change the
            // ".DEFAULT" entry's id.
            userSettings.UserId = userId;
            return userSettings;
        }

        /// <summary>
        /// Вернет настройки защиты аккаунта для текущего активного пользователя.
        /// </summary>
        /// <param name="settings">Настройки защиты аккаунта.</param>
        /// <param name="currentUserId">Идентификатор текущего пользователя.</param>
        /// <returns>Настройки защиты аккаунта для текущего пользователя.</returns>
        public static UserSettings TryGetCurrentUserSettings(this NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings settings, string currentUserId)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNullOrEmpty(currentUserId);

            return settings.TryGetUserSettings(currentUserId);
        }

        /// <summary>
        /// Вернет настройки защиты аккаунта для текущего активного пользователя.
        /// Если настроек для данного пользователя не найдется, то новые настроек будут добавлены в конфигурацию.
        /// </summary>
        /// <param name="settings">Настройки защиты аккаунта.</param>
        /// <param name="currentUserId">Идентификатор текущего пользователя.</param>
        /// <returns>Настройки защиты аккаунта для текущего пользователя.</returns>
        public static UserSettings GetOrCreateCurrentUserSettings(this NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings settings, string currentUserId)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNullOrEmpty(currentUserId);

            return settings.GetOrCreateUserSettings(currentUserId);
        }

        /// <summary>
        /// Вернет настройки защиты аккаунта для текущего активного пользователя.
        /// Если настроек для данного пользователя не найдется, то настроек для текущего пользователя вернут настройки по умолчанию.
        /// </summary>
        /// <param name="settings">Настройки защиты аккаунта.</param>
        /// <param name="currentUserId">Идентификатор текущего пользователя.</param>
        /// <returns>Настройки защиты аккаунта для текущего пользователя.</returns>
        public static UserSettings GetSettingsForCurrentUser(this NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings settings, string currentUserId)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNullOrEmpty(currentUserId);

            // Nothing is added to the configuration here: a missing user gets a detached copy of
            // the defaults, or an empty entry.
            return settings.TryGetCurrentUserSettings(currentUserId) ?? settings.MakeDefaultSettingsUser(currentUserId);
        }

        /// <summary>
        /// Установит настройки для пользователя.
        /// </summary>
        /// <param name="settings">Конфигурация.</param>
        /// <param name="userSettings">Настройки защиты аккаунта для пользователя.</param>
        /// <param name="currentUserId">Идентификатор текущего пользователя. Будет использоваться для установки идентификатора пользователя, в случае если это значение пустой строки.</param>
        public static void SetUserSettings(this NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings settings, UserSettings userSettings, string currentUserId)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNull(userSettings);
            Guard.ArgumentIsNotNullOrEmpty(currentUserId);

            // Works on a deep copy, so the caller's object never ends up in the list and later
            // edits to it have no effect.
            userSettings = userSettings.DeepCopy();

            // A null, empty or whitespace UserId on the incoming entry is replaced by the current
            // user's id.
            if (string.IsNullOrWhiteSpace(userSettings.UserId))
            {
                userSettings.UserId = currentUserId;
            }

            var userId = userSettings.UserId;
            // An existing entry with the same UserId is replaced where it stands, keeping list
            // order; otherwise the copy is appended.
            var index = settings.UserSettings.IndexOf(s => s.UserId == userId);
            if (index >= 0)
            {
                settings.UserSettings[index] = userSettings;
            }
            else
            {
                settings.UserSettings.Add(userSettings);
            }
        }
        
        private static UserSettings MakeDefaultSettingsUser(this NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings settings, string userId)
        {
            // Deep copy keeps edits to the returned entry from reaching the ".DEFAULT" entry; an
            // empty UserSettings is used when no default exists.
            var userSettings = settings.GetDefaultSettings()?.DeepCopy() ?? new UserSettings();
            userSettings.UserId = userId;
            return userSettings;
        }
        
        private static readonly Framework.Log.ComponentTracer Trace = Framework.Log.ComponentTracer.Get("Settings");
    }
}
