using System.Linq;

using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.UI.Common.Eka;

using NorveVia.UI.Framework.Diagnostics;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

namespace NorveVia.UI.Platform.SafeMoney.Settings
{
	/// <summary>
	/// Расширения для настроек Safe Money на уровне SafeBanking.
	/// </summary>
	public static class SafeBankingTaskSettingsExtension
	{
		/// <summary>
		/// Возвращает признак наличия настроек текущего пользователя.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		/// <returns>Признак наличия настроек текущего пользователя.</returns>
		public static bool HasCurrentUserSettings(this TaskSettings settings, string userId) =>
			TryGetUserSettings(settings, userId, out _);

		/// <summary>
		/// Возвращает настройки текущего пользователя.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		/// <param name="userSettings">Настройки пользователя.</param>
		/// <returns>Признак наличия настроек текущего пользователя.</returns>
		public static bool TryGetUserSettings(this TaskSettings settings, string userId, out UserTaskSettings userSettings)
		{
			Guard.ArgumentIsNotNull(settings);
			Guard.ArgumentIsNotNull(userId);

			// The first entry with a matching id wins; the comparison is ordinal and
			// case-sensitive.
			userSettings = settings.UserTaskSettings.FirstOrDefault(s => s.UserId == userId);

			return userSettings != null;
		}

		/// <summary>
		/// Создает новые настройки пользователя.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		/// <returns>Настройки пользователя.</returns>
		public static UserTaskSettings CreateUserSettings(this TaskSettings settings, string userId)
		{
			Guard.ArgumentIsNotNull(settings);
			Guard.ArgumentIsNotNull(userId);

			// The default entry is deep-copied before it is added, so renaming the new entry
			// leaves the default entry unchanged.
			settings.UserTaskSettings.Add(GetDefaultTaskSettings(settings));
			// Last is the entry just added, so the user id is set on the copy that was appended.
			var userSettings = settings.UserTaskSettings.Last();

			userSettings.UserId = userId;

			return userSettings;
		}

		/// <summary>
		/// Возвращает настройки по userId, если такого пользователя нет, то создает его на основе DEFAULT.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		/// <returns>Настройки пользователя.</returns>
		public static UserTaskSettings GetOrCreateUserSettings(this TaskSettings settings, string userId)
		{
			Guard.ArgumentIsNotNull(settings);
			Guard.ArgumentIsNotNull(userId);

			// Settings are created only when no entry for this user exists, so repeated calls add
			// no duplicates.
			if (TryGetUserSettings(settings, userId, out var userSettings))
			{
				return userSettings;
			}

			Trace.TraceInformation($"Creating settings for user {userId} from default settings.");
			return CreateUserSettings(settings, userId);
		}

		/// <summary>
		/// Возвращает настройки текущего пользователя, если таковых нет - то создает новые.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		/// <returns>Настройки пользователя.</returns>
		public static UserTaskSettings GetOrCreateCurrentUserSettings(this TaskSettings settings, string userId)
		{
			Guard.ArgumentIsNotNull(settings);

			return settings.GetOrCreateUserSettings(userId);
		}

		private static UserTaskSettings GetDefaultTaskSettings(this TaskSettings settings)
		{
			Guard.ArgumentIsNotNull(settings);

			// The default template is the entry whose id is .DEFAULT; if several exist, the first
			// is used.
			var defaultSettings = settings.UserTaskSettings.FirstOrDefault(userSettings => userSettings.UserId == DefaultUserId);

			if (defaultSettings == null)
			{
				// With no template, the new settings are an empty object whose id is .DEFAULT;
				// callers then overwrite the id.
				Trace.TraceWarning($"Cannot find settings for default user \"{DefaultUserId}\".");
				return new UserTaskSettings
				{
					UserId = DefaultUserId
				};
			}

			// A deep copy keeps callers from changing the stored template through the returned
			// object.
			return defaultSettings.DeepCopy();
		}

		/// <summary>
		/// Возвращает настройки пользователя, если таковых нет - то настройки по умолчанию.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		/// <returns>Настройки пользователя.</returns>
		public static UserTaskSettings GetSettingsForUser(this TaskSettings settings, string userId)
		{
			Guard.ArgumentIsNotNull(settings);
			// A null userId is not guarded here and reaches the guard in TryGetUserSettings.
			if (!settings.TryGetUserSettings(userId, out var userSettings))
			{
				// Не можем создавать здесь новых пользователей, т.к. это не сохранится никуда, а получается окно с данными по дефолту, а реальных данных - нет.
				// для этого подходит вызов `CreateUserSettings`.
				userSettings = settings.GetDefaultUserSettings(userId);
			}

			return userSettings;
		}
		
		private static readonly ComponentTracer Trace = ComponentTracer.Get("SafeMoney");
		private const string DefaultUserId = ".DEFAULT";
		
		/// <summary>
		/// Возвращает настройки по умолчанию для нового пользователя.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		/// <returns>Настройки пользователя по умолчанию.</returns>
		public static UserTaskSettings GetDefaultUserSettings(this TaskSettings settings, string userId)
		{
			// The result is a detached copy and is not added to the list.
			var defaultTaskConfiguration = settings.GetDefaultTaskSettings();
			defaultTaskConfiguration.UserId = userId;
			return defaultTaskConfiguration;
		}

		/// <summary>
		/// Получает настройки для заданного пользователя.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		public static UserTaskSettings GetUserSettings(this TaskSettings settings, string userId)
		{
			// Returns null when the user has no entry.
			settings.TryGetUserSettings(userId, out var userSettings);
			return userSettings;
		}

		/// <summary>
		/// Устанавливает настройки для заданного пользователя.
		/// </summary>
		/// <param name="settings">Настройки SafeBanking.</param>
		/// <param name="userSettings">Переданные настройки SafeBanking для пользователя.</param>
		/// <param name="userId">Идентификатор пользователя.</param>
		public static void SetUserSettings(this TaskSettings settings, UserTaskSettings userSettings, string userId)
		{
			Guard.ArgumentIsNotNull(settings);
			Guard.ArgumentIsNotNull(userSettings);

			// The caller's object is copied so that later changes to it do not reach the stored
			// list.
			userSettings = userSettings.DeepCopy();
			
			// An id already present on the passed settings is kept, even when it differs from
			// userId; the lookup below still uses userId.
			if (string.IsNullOrWhiteSpace(userSettings.UserId))
			{
				userSettings.UserId = userId;
			}

			// An existing entry is replaced in place, keeping its position; otherwise the copy is
			// appended.
			var userSettingsIndex = settings.UserTaskSettings.IndexOf(s => s.UserId == userId);

			if (userSettingsIndex >= 0)
			{
				settings.UserTaskSettings[userSettingsIndex] = userSettings;
			}
			else
			{
				settings.UserTaskSettings.Add(userSettings);
			}
		}
	}
}
