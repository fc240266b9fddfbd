using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.UI.Platform.Services
{
	/// <summary>
	/// Константы для профиля резервного копирования
	/// </summary>
	public static class BackupProfileConstants
	{
		/// <summary>
		/// Дефолтные настройки для профиля резервного копирования
		/// </summary>
		public static readonly Cfg DummySettings = new Cfg
		{
			settings = new FileSyncProfile
			{
				Backup = new BackupInfo
				{
					ID = string.Empty,
					Name = string.Empty
				},
				TaskOwner = string.Empty
			},
			schedule = new TaskSchedule
			{
				Mode = 0
			}
		};
	}
}
