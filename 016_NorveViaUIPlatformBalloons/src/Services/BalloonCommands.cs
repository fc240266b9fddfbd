/*
 * Carries out user actions on balloon notifications: disabling one, disabling all, and opening
 * notification settings. Before disabling, it scans the notification preset in application
 * settings for mandatory entries. A locked request is only traced as a warning and changes
 * nothing. Single notifications are disabled through a per-component settings facade from a lazily
 * created factory. Disabling all goes through the global notification settings provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.UI.Platform.Balloons.Services
{
	public class BalloonCommands
	{
		public BalloonCommands(INotificationSettingsProvider balloonSettings,
		                       Lazy<INotificationSettingsFacadeFactory> settingsFacadeFactory,
		                       IPlatformSettingsManager settingsManager, IBalloonViewLauncher viewLauncher)
		{
			Guard.ArgumentIsNotNull(balloonSettings, nameof(balloonSettings));
			Guard.ArgumentIsNotNull(settingsFacadeFactory, nameof(settingsFacadeFactory));
			Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
			Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

			_tracer = ComponentTracer.Get("Balloon", this);
			_balloonSettings = balloonSettings;
			_settingsFacadeFactory = settingsFacadeFactory;
			_applicationSettings = settingsManager.ApplicationSettings;
			_viewLauncher = viewLauncher;
		}

		/// <summary>
		/// Matches the unwrapped id, not the raw one, against preset ids. It is true only if a
		/// matching id sits in a level marked Mandatory.
		/// </summary>
		public bool IsLockedByPolicy(uint rawNotificationId)
		{
			var notificationId = GetNotificationId(rawNotificationId);
			return GetNotificationsMandatories().Any(n => n.Item1 == notificationId && n.Item2);
		}

		/// <summary>
		/// Counts only levels that list ids. A mandatory level with an empty list yields no tuple,
		/// so it cannot lock anything here.
		/// </summary>
		public bool IsLockedAnyByPolicy() => GetNotificationsMandatories().Any(n => n.Item2);

		public void Disable(BalloonNotification notification)
		{
			Guard.ArgumentIsNotNull(notification, nameof(notification));
			Disable(notification.RawNotificationId, notification.ComponentId);
		}

		public void Disable(uint rawNotificationId, uint componentId)
		{
			// Checks the lock before touching settings, so a locked notification's Balloon sink is
			// never changed by this method.
			if (IsLockedByPolicy(rawNotificationId))
			{
				_tracer.TraceWarning($"Disabling the notification '{rawNotificationId}' locked by policy.");
				return;
			}

			var settings = GetNotificationSettings(componentId);
			settings.SetNotificationSinkEnabled(rawNotificationId, NotificationSinkType.Balloon, false);
		}

		public void DisableAllNotifications()
		{
			// Any single mandatory id blocks the whole disable-all request, even if every other
			// notification could be turned off.
			if (IsLockedAnyByPolicy())
			{
				_tracer.TraceWarning("Disabling the notifications locked by policy.");
			}
			else
			{
				_balloonSettings.SetNotificationsEnabled(false);
			}
		}

		public void ShowNotificationSettings() => _viewLauncher.ShowNotificationsSettings();

		private uint GetNotificationId(uint rawNotificationId) => rawNotificationId.UnwrapNotificationId();

		private INotificationSettingsFacade GetNotificationSettings(uint componentId) =>
			_settingsFacadeFactory.Value.GetNotificationSettingsFacade(componentId);

		/// <summary>
		/// Reflection picks every preset property whose type is SeverityNotifications or derives
		/// from it, and skips null groups. Each group contributes its four levels. Every id in a
		/// level is paired with that level's Mandatory flag. For example, an id listed under a
		/// mandatory Critical level yields (id, true).
		/// </summary>
		private IEnumerable<Tuple<uint, bool>> GetNotificationsMandatories()
		{
			// Settings are read fresh on each call, so locks reflect the current policy state.
			ComponentsNotifications notificationsSettings = _applicationSettings.GetSettings().Notifications.Preset;

			var majorSettingsProperty = notificationsSettings.GetType().GetProperties()
			        .Where(p => typeof(SeverityNotifications).IsAssignableFrom(p.PropertyType));
			var settingsSeverityGroup = majorSettingsProperty.Select(p => (SeverityNotifications)p.GetValue(notificationsSettings)).Where(v => !(v is null));
			var settingsGroup = settingsSeverityGroup.SelectMany(n=> new[] { n.Informational, n.Important, n.FunctionalFailure, n.Critical });
			return settingsGroup.SelectMany(n => n.Value.Select(e => Tuple.Create(e.Id, n.Mandatory)));
		}

		private readonly IBalloonViewLauncher _viewLauncher;
		private readonly ComponentTracer _tracer;
		private readonly INotificationSettingsProvider _balloonSettings;
		private readonly Lazy<INotificationSettingsFacadeFactory> _settingsFacadeFactory;
		private readonly ISettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettings;
	}
}
