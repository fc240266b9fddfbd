/*
 * Plays the notification sound on systems older than Windows 10 and lets the user toggle between
 * two wave files, saving the choice in NotificationsPersistenceStorage. The file path is resolved
 * lazily. The constructor and each toggle install a fresh Lazy, so the file lookup and the
 * existence check happen on the next play. On Windows 10 or later both public methods return at
 * once and leave the stored choice unchanged.
 */
using System;
using System.IO;

using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Platform.Services;

namespace NorveVia.UI.Core.Notifications
{
	
	public sealed class NotificationSoundService
	{
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);

		private bool _isWindowsSoundScheme;
		/// <summary>
		/// Null only until the constructor calls SetPath; PlayNotificationSound depends on that
		/// having happened.
		/// </summary>
		private Lazy<string>? _soundPath;

		private readonly SoundPlayer _soundPlayer;
		private readonly NotificationsPersistenceStorage _config;

		private const string SoundFolderName = "sounds";
		private const string WindowsSoundFileName = "infected.wav";
		private const string CustomSoundFileName = "infected_p.wav";

		public NotificationSoundService(SoundPlayer soundPlayer, NotificationsPersistenceStorage config)
		{
			Guard.ArgumentIsNotNull(soundPlayer);
			Guard.ArgumentIsNotNull(config);

			_soundPlayer = soundPlayer;
			_config = config;
			// Starts from the persisted choice, so the scheme survives restarts.
			_isWindowsSoundScheme = config.IsWindowsSoundScheme;

			SetPath();
		}

		public void SwitchSoundMode()
		{
			if (Environment.OSVersion.IsWin10OrHigher())
			{
				// no-op, cause windows handle it for us
				return;
			}

			_isWindowsSoundScheme = !_isWindowsSoundScheme;
			// Writes the new choice back first, then rebuilds the path so that the next play uses
			// the other file.
			_config.IsWindowsSoundScheme = _isWindowsSoundScheme;
			SetPath();
			string currentSound = _isWindowsSoundScheme ? WindowsSoundFileName : CustomSoundFileName;
			Trace.TraceInformation($"Current notification sound: {currentSound}");
		}

		public void PlayNotificationSound()
		{
			if (Environment.OSVersion.IsWin10OrHigher())
			{
				// no-op, cause windows handle it for us
				return;
			}

			_soundPlayer.Play(_soundPath!.Value);
		}

		private void SetPath()
		{
			_soundPath = new(() =>
			{
				string soundFile = _isWindowsSoundScheme ? WindowsSoundFileName : CustomSoundFileName;
				string soundFilePath = LocalizedResourcesProvider.GetFileUri(soundFile, SoundFolderName).LocalPath;
				// This assertion runs when Value is first read, not when SetPath is called.
				Guard.Assert(File.Exists(soundFilePath));
				return soundFilePath;
			});
		}
	}
}
