/*
 * Keeps schedule and credential edits for an on-demand task on top of the task-manager settings
 * base. Each edit is stored twice: as a per-option change request and as an unsaved current value,
 * which the getters prefer over the stored configuration. ApplyChanges turns every pending request
 * into a PragueConfigurationModifier that sends it; the modifier's completion or failure refreshes
 * the cached Cfg when a newer revision is reported. That Cfg is built lazily from the task
 * profile, with the requests of modifiers still in the list replayed on top. All of this shared
 * state is guarded by _pragueCfgLock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.ApplicationInfrastructure;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Logging;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Revisions;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2 {
	/// <summary>
	/// OnDemandTaskConfiguration
	/// 	get settings - <see cref="TaskConfiguration"/>
	/// 	apply <see cref="GetSchedule"/>, <see cref="ApplyCredentials"/> - with <see cref="EkaSettingsChangeRequest{TStruct}"/>
	/// </summary>
	public abstract class OnDemandTaskSettingsBase<TSettings> : TaskManagerSettingsBase<TSettings>, IScheduleSettings where TSettings : EkaStruct {
		/// <summary>
		/// The lazy factory also takes this lock, and Monitor locks are re-entrant, so reading
		/// _pragueCfgLazy.Value inside an already locked method cannot deadlock.
		/// </summary>
		private readonly object _pragueCfgLock = new object();
		/// <summary>
		/// Modifiers that have been sent and not yet completed or failed; CreatePragueCfgLazy
		/// replays their requests, so the cached Cfg includes edits still in flight.
		/// </summary>
		private readonly List<PragueConfigurationModifier> _modifiers = new List<PragueConfigurationModifier>();
		/// <summary>
		/// One accumulated request per option. Apply(TaskSchedule) replaces the schedule entry,
		/// while credential edits and restored requests add to the existing entry.
		/// </summary>
		private readonly ConcurrentDictionary<TaskConfigurationOptions, EkaSettingsChangeRequest<Cfg>> _pragueConfigurationChangeRequests = new ConcurrentDictionary<TaskConfigurationOptions, EkaSettingsChangeRequest<Cfg>>();
		/// <summary>
		/// This is swapped for a new Lazy rather than refreshed in place, and storage is read only
		/// on its first access.
		/// </summary>
		private Lazy<TaskConfigurationRevision<Cfg>> _pragueCfgLazy;
		private readonly IPragueStructureConverter _pragueStructureConverter;

		protected OnDemandTaskSettingsBase(
			SettingsKind settingsKind,
			ISettingsManagerStatisticsService statistics,
			ITaskManager taskManager,
			ITaskConfigurationEventsSubscription configurationEventsSubscription,
			String profileName,
			IPragueStructureConverter pragueStructureConverter,
			TaskModifiersHolder taskSettingModifiersHolder,
			Lazy<ISettingsSavedNotifier> settingsSavedNotifier) :
			base(settingsKind, statistics, taskManager, configurationEventsSubscription, profileName, taskSettingModifiersHolder, settingsSavedNotifier) {
			Guard.ArgumentIsNotNull(pragueStructureConverter);

			_pragueStructureConverter = pragueStructureConverter;
			// Created after the converter is assigned, because the factory uses
			// _pragueStructureConverter.
			_pragueCfgLazy = CreatePragueCfgLazy();
		}

		public override void ApplyChanges() {
			lock (_pragueCfgLock) {
				// Every pending request becomes a modifier under the lock, and the dictionary is
				// then cleared so the same requests are not sent a second time.
				_pragueConfigurationChangeRequests.ForEach(r => PushRequest(r.Value, r.Key));
				ClearUnsavedCurrent();
			}
			base.ApplyChanges();
		}

		public override void RevertChanges() {
			lock (_pragueCfgLock) {
				// With the list emptied, the next lazy Cfg build no longer replays these requests.
				_modifiers.Clear();
				ClearUnsavedCurrent();
			}
			base.RevertChanges();
		}

		public override Boolean IsDefault => base.IsDefault && GetCredentials().Equals(GetDefaultCredentials());

		/// <summary>
		/// The "== false" checks make a null unsaved value count as no change, and a differing
		/// value count as a change.
		/// </summary>
		protected override Boolean HasChangesCore => base.HasChangesCore || _unsavedCurrentCredentials?.Equals(GetOriginalConfiguration()?.Credentials.Value) == false || _unsavedCurrentTaskSchedule?.Equals(_pragueCfgLazy.Value.Configuration.schedule) == false;

		/// <summary>
		/// Get all configuration without local changes
		/// </summary>
		public virtual TSettings GetDefaultSettings() => DefaultConfiguration.Value.GetSettings<TSettings>();

		public void ApplyCredentials(Option<Credentials> credentials) {
			// An empty option is stored locally as a new Credentials, while the request receives
			// the option itself.
			_unsavedCurrentCredentials = credentials.UnwrapOrCreate(() => new Credentials());
			GetChangeRequest(TaskConfigurationOptions.CONFIGURATION_OPTION_CREDENTIALS).Add(credentials);

			// Outside bulk apply each edit is sent at once; in bulk mode it is only recorded and
			// change listeners are notified.
			if (!IsBulkApply) {
				ApplyChanges();
			}
			else {
				RaiseHasChangesChanged();
			}
		}

		/// <summary>
		/// The deep copy keeps callers from mutating the schedule inside the cached Cfg.
		/// </summary>
		public TaskSchedule GetOriginalSchedule() => (TaskSchedule)_pragueCfgLazy.Value.Configuration.schedule.DeepCopyStruct();

		public virtual void Apply(TaskSchedule schedule) {
			_unsavedCurrentTaskSchedule = schedule;

			// A fresh request replaces any earlier schedule request, so only the last schedule set
			// is sent.
			var changeRequest = new EkaSettingsChangeRequest<Cfg>();
			changeRequest.Add(cfg => cfg.schedule = schedule);
			_pragueConfigurationChangeRequests[TaskConfigurationOptions.CONFIGURATION_OPTION_SCHEDULE] = changeRequest;

			if (!IsBulkApply) {
				ApplyChanges();
			}
			else {
				RaiseHasChangesChanged();
			}
		}

		/// <summary>
		/// An unsaved schedule wins over the cached one; both are returned as deep copies.
		/// </summary>
		public virtual TaskSchedule GetSchedule() => (TaskSchedule)(_unsavedCurrentTaskSchedule ?? _pragueCfgLazy.Value.Configuration.schedule).DeepCopyStruct();

		public Credentials GetCredentials() => _unsavedCurrentCredentials ?? TaskConfiguration.Configuration.Credentials.Value;

		public Credentials GetDefaultCredentials() => DefaultConfiguration.Value.Credentials.Value;

		protected override Boolean UpdateConfiguration(TaskConfiguration newConfiguration, UInt32 revision, Boolean force = false) {
			lock (_pragueCfgLock) {
				// A forced update drops the cached Cfg even when the revision is not newer.
				if (force) {
					_pragueCfgLazy = CreatePragueCfgLazy();
				}
				// After a forced reset the new Lazy is not yet created, so this does nothing;
				// otherwise a cached revision 5 is rebuilt for revision 6 but kept for 5 or 4.
				UpdateCfgIfCreated(revision);
			}

			return base.UpdateConfiguration(newConfiguration, revision, force);
		}

		protected override void SaveSettings(ISettingsContainer settingsContainer) {
			lock (_pragueCfgLock) {
				// Requests are handed to the container and then cleared. OnSaveSettingsCompleted
				// reads them back from the container if the save failed.
				foreach (var (key, value) in _pragueConfigurationChangeRequests) {
					settingsContainer.AddChangeRequest(Profile, key, value);
				}

				ClearUnsavedCurrent();
			}
		}

		protected override void OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult) {
			// When the save fails, each request the container holds is merged back into the
			// per-option dictionary, so the edit is again unsaved and can be applied later.
			if (saveResult == SaveSettingsResult.Error) { // set unsaved current
				lock (_pragueCfgLock) {
					foreach (var (key, value) in settingsContainer.GetChangeRequests<Cfg>(Profile)) {
						var container = GetConfigurationChangeRequest(key);
						container.Add(value.Apply);
						if (key == TaskConfigurationOptions.CONFIGURATION_OPTION_SCHEDULE) {
							// Replaying the accumulated requests onto an empty Cfg brings back the
							// schedule the user last set, so GetSchedule keeps showing it after
							// the failed save.
							_unsavedCurrentTaskSchedule = container.Apply(new Cfg()).schedule;
						}
					}
				}
			}
			base.OnSaveSettingsCompleted(settingsContainer, saveResult);
		}

		private void PushRequest(IConfigurationChangeRequest<Cfg> request, TaskConfigurationOptions options) {
			lock (_pragueCfgLock) {
				// The request and option are stored on the modifier so the failure handler can put
				// the request back.
				var modifier = new PragueConfigurationModifier(Holder, _pragueStructureConverter, TaskProfile, request, options);
				_modifiers.Add(modifier);
				// Handlers are attached before SendRequest, so a result reported during that call
				// is still handled.
				modifier.Completed += ModifierOnCompleted;
				modifier.Failed += ModifierOnFailed;
				modifier.SendRequest();
			}

			void ModifierOnFailed(PragueConfigurationModifier modifier, UInt32 revision) {
				lock (_pragueCfgLock) {
					_modifiers.Remove(modifier);
					modifier.Completed -= ModifierOnCompleted;
					modifier.Failed -= ModifierOnFailed;

					// Outside bulk apply a failed edit is dropped and only the cache is refreshed;
					// in bulk mode its request returns to the dictionary so the next ApplyChanges
					// sends it again.
					if (!IsBulkApply) {
						UpdateCfgIfCreated(revision);
					}
					else {
						IConfigurationChangeRequest<Cfg> request = modifier.Request;
						EkaSettingsChangeRequest<Cfg> container = GetConfigurationChangeRequest(modifier.Options);
						container.Add(request.Apply);
						RaiseHasChangesChanged();
						Notify();
					}
				}
			}

			void ModifierOnCompleted(PragueConfigurationModifier modifier, UInt32 revision) {
				lock (_pragueCfgLock) {
					_modifiers.Remove(modifier);
					modifier.Completed -= ModifierOnCompleted;
					modifier.Failed -= ModifierOnFailed;
					// A completed modifier's edit now comes from storage, so it is removed from
					// the list before a newer revision triggers a rebuild.
					UpdateCfgIfCreated(revision);
				}
			}
		}

		private void UpdateCfgIfCreated(UInt32 revision) {
			// An uncreated Lazy will read storage on first access anyway, so only an already built
			// value whose revision is older is replaced.
			if (_pragueCfgLazy != null && _pragueCfgLazy.IsValueCreated && revision > _pragueCfgLazy.Value.Revision) {
				_pragueCfgLazy = CreatePragueCfgLazy();
			}
		}

		private Lazy<TaskConfigurationRevision<Cfg>> CreatePragueCfgLazy() {
			return new Lazy<TaskConfigurationRevision<Cfg>>(() => {
				lock (_pragueCfgLock) {
					TaskConfigurationRevision<Cfg> fromStorageCfg = TaskProfile.GetPragueCfg(_pragueStructureConverter);
					Cfg result = fromStorageCfg.Configuration;
					// Requests are replayed in the order their modifiers were added, and null
					// entries are skipped.
					_modifiers.ForEach(a => {
						result = a == null ? result : a.Request.Apply(result);
					});
					return new TaskConfigurationRevision<Cfg>(result, fromStorageCfg.Revision);
				}
			});
		}

		/// <summary>
		/// Callers hold _pragueCfgLock when they call this.
		/// </summary>
		private void ClearUnsavedCurrent() {
			_pragueConfigurationChangeRequests.Clear();
			_unsavedCurrentCredentials = null;
			_unsavedCurrentTaskSchedule = null;
		}

		/// <summary>
		/// GetOrAdd returns the existing request for the option, so repeated additions build up on
		/// the same request.
		/// </summary>
		private EkaSettingsChangeRequest<Cfg> GetConfigurationChangeRequest(TaskConfigurationOptions options) => _pragueConfigurationChangeRequests.GetOrAdd(options, _ => new EkaSettingsChangeRequest<Cfg>());

		private TaskSchedule _unsavedCurrentTaskSchedule;
		private Credentials _unsavedCurrentCredentials;
	}
}
