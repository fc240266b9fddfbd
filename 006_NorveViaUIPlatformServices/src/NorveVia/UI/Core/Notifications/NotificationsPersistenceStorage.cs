/*
 * Exposes the sound scheme flag as a persisted setting, stored under the current-user product
 * settings registry path and read and written through PersistentStorageBase.
 */
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Storage;

namespace NorveVia.UI.Core.Notifications
{
	public sealed class NotificationsPersistenceStorage : PersistentStorageBase
	{
		public NotificationsPersistenceStorage(IRegistry registry)
			: base(new RegistryStorageService(Constants.CurrentUserProductSettingsRegistryPath, registry))
		{
		}

		[PersistentStorage(false, true)]
		public bool IsWindowsSoundScheme
		{
			get => Read(() => IsWindowsSoundScheme);
			set => Save(() => IsWindowsSoundScheme, value);
		}
	}
}
