/*
 * Edits the settings of the Wi-Fi protection monitoring task, which the base class holds under the
 * WifiProtection profile. Each public method traces the request and passes Apply a change
 * function. That function gets a new ITaskSettingsConfiguration from the factory and lets it
 * change the settings structure through a ref argument. It then returns the structure. A failed
 * edit is only traced as a warning; the settings are still returned to Apply, so callers get no
 * error.
 */
using NorveVia.Kis.UI.Services.Notification;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;


namespace NorveVia.Kis.UI.Services.Settings {
	public class WiFiProtectionSettings : MonitoringTaskSettingsBase<TaskSettings> {
		private static readonly ComponentTracer Tracer = ComponentTracer.Get("Settings");
		
		/// <summary>
		/// Called inside each change function, not at construction, so every edit uses its own
		/// configuration object.
		/// </summary>
		private readonly Func<ITaskSettingsConfiguration> _taskSettingsConfigurationFactory;

		public WiFiProtectionSettings(
			SettingsKind settingsKind,
			ISettingsManagerStatisticsService statistics,
			ITaskManager taskManager,
			ITaskConfigurationEventsSubscription configurationEventsSubscription,
			TaskModifiersHolder taskSettingModifiersHolder,
			Func<ITaskSettingsConfiguration> taskSettingsConfigurationFactory,
			Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
			: base(settingsKind, statistics, taskManager, configurationEventsSubscription, ProfileName.WifiProtection.NativeNameToString(), taskSettingModifiersHolder, settingsSavedNotifier)
		{
			Guard.ArgumentIsNotNull(taskSettingsConfigurationFactory, nameof(taskSettingsConfigurationFactory));
			_taskSettingsConfigurationFactory = taskSettingsConfigurationFactory;
		}
		
		public void AddNetworkToSkipList(string ssid, SecurityFlaw? flaw) {
			Tracer.TraceInformation($"Adding wifi network (ssid='{ssid}' reason='{flaw}') to skip notification list");
			// A null flaw adds the network without a reason. The factory runs only when Apply
			// invokes the lambda.
			Apply(settings => AddNetworkToSkipListChange(settings, _taskSettingsConfigurationFactory(), ssid, flaw));
		}

		public void AddToWebsiteSkipList(string url) {
			Tracer.TraceInformation($"Adding website {url} to skip list");
			Apply(settings => AddToWebsiteSkipListChange(url, _taskSettingsConfigurationFactory(), settings));
		}

		public void SetGlobalUnsecureReasonsSkipList(IList<SecurityFlaw> flaws) {
			// string.Join throws on a null flaws list, so a null list fails here, before Apply is
			// reached.
			Tracer.TraceInformation($"Set flaws {string.Join(", ", flaws)} to GlobalUnsecureReasonsSkipList");
			Apply(settings => SetGlobalUnsecureReasonsSkipListChange(flaws, _taskSettingsConfigurationFactory(), settings));
		}
		
		private TaskSettings AddNetworkToSkipListChange(TaskSettings settings, ITaskSettingsConfiguration configuration, string ssid, SecurityFlaw? flaw) {
			// Example: a null flaw picks AddToNetworksSkipList(ssid); a flaw with a value picks
			// the reason overload with flaw.Value. Both take settings by ref, so the returned
			// structure carries their edit.
			var addResult = flaw.HasValue ? configuration.AddToNetworksSkipListWithReason(ssid, flaw.Value, ref settings) : configuration.AddToNetworksSkipList(ssid, ref settings);
			if (!addResult) {
				// The settings are returned whether or not the add succeeded, so Apply goes on
				// either way.
				Tracer.TraceWarning($"Could not add wifi network (ssid='{ssid}' reason='{flaw}') to skip notification list");
			}
			return settings;
		}
		
		private TaskSettings AddToWebsiteSkipListChange(string url, ITaskSettingsConfiguration configuration, TaskSettings settings) {
			// Same pattern as the network case: the ref argument carries the edit, and false only
			// produces the warning below.
			var addResult = configuration.AddToWebSitesSkipList(url, ref settings);
			if (!addResult) {
				Tracer.TraceWarning($"Could not add url {url} to skip list");
			}
			return settings;
		}

		private TaskSettings SetGlobalUnsecureReasonsSkipListChange(IList<SecurityFlaw> flaws, ITaskSettingsConfiguration configuration, TaskSettings settings) {
			// The whole flaws list goes to the configuration in one call, and a false result is
			// only logged.
			var setResult = configuration.SetGlobalUnsecureReasonsSkipList(flaws, ref settings);
			if (!setResult) {
				Tracer.TraceWarning("Could not SetGlobalUnsecureReasonsSkipList");
			}
			return settings;
		}
	}
}
