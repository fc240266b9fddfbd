/*
 * Joins two settings sources for the system watcher. One is the task settings held by the base
 * class under the SystemWatcher profile. The other is a separate service settings manager for
 * SwUpdEkaSettings5. Default and change checks, reset, revert and the bulk-apply flag all go to
 * both, so the pair acts as one unit toward the UI. Changes raised by the service manager come
 * back out through this object's own Notify and HasChangesChanged.
 */
using JetBrains.Annotations;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Prague;
using NorveVia.Platform.NativeInterop.Eka.Sw;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using NorveVia.UI.Framework.Guards;
using System;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;


namespace NorveVia.Kis.UI.Services.Settings {
    public sealed class SystemWatcherSettings : MonitoringTaskSettingsBase<SwProductSettings2> {
        private readonly ISettingsManagerStatisticsService _statistics;
        private readonly SystemWatcherServiceSettings _serviceSettingsManager;
        private readonly ISettingsApplier _settingsApplier;

        public SystemWatcherSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            TaskModifiersHolder taskSettingModifiersHolder,
            SystemWatcherServiceSettings serviceSettingsManager,
            ISettingsApplier settingsApplier,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, taskManager, configurationEventsSubscription, ProfileName.SystemWatcher.NativeNameToString(), taskSettingModifiersHolder, settingsSavedNotifier)
        {
            Guard.ArgumentIsNotNull(serviceSettingsManager, nameof(serviceSettingsManager));
            Guard.ArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
            _statistics = statistics;
            _serviceSettingsManager = serviceSettingsManager;
            _settingsApplier = settingsApplier;
            // Copies the current bulk-apply flag into the service manager so both sources start in
            // the same mode; the IsBulkApply setter keeps them in step after this.
            _serviceSettingsManager.IsBulkApply = IsBulkApply;
            // Without these handlers, edits made through the service manager would not reach
            // anyone listening to this object.
            _serviceSettingsManager.Changed += (s, a) => Notify();
            _serviceSettingsManager.HasChangesChanged += (s, a) => RaiseHasChangesChanged();
        }

        /// <summary>
        /// Example: default task settings with a changed service setting give false, because both
        /// parts must be at default.
        /// </summary>
        public override bool IsDefault => base.IsDefault && _serviceSettingsManager.IsDefault;

        public SwUpdEkaSettings5 GetServiceSettings() {
            return _serviceSettingsManager.GetSettings();
        }

        /// <summary>
        /// settingsChange must not be null; it and settings are handed to the service manager
        /// unchanged, so this edit touches only the service settings, not the task settings.
        /// </summary>
        public void Apply(Action<SwUpdEkaSettings5> settingsChange, SwUpdEkaSettings5 settings) {
            Guard.ArgumentIsNotNull(settingsChange, nameof(settingsChange));
            _serviceSettingsManager.Apply(settingsChange, settings);
        }

        public override void ResetSettingsToDefault() {
            base.ResetSettingsToDefault();
            _serviceSettingsManager.ResetSettingsToDefault();
        }

        public override bool IsBulkApply {
            set {
                _serviceSettingsManager.IsBulkApply = value;
                base.IsBulkApply = value;
            }
        }

        protected override bool HasChangesCore => base.HasChangesCore || _serviceSettingsManager.HasChanges;

        public override void RevertChanges() {
            _serviceSettingsManager.RevertChanges();
            base.RevertChanges();
        }

        /// <summary>
        /// The base SaveSettings is not called, so this override writes only the service settings
        /// into the container.
        /// </summary>
        protected override void SaveSettings(ISettingsContainer settingsContainer) {
            ((ISettingsSource)_serviceSettingsManager).SaveSettings(settingsContainer);
        }

        /// <summary>
        /// The service manager learns the save result before the base does its own completion work.
        /// </summary>
        protected override void OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult) {
            ((ISettingsSource)_serviceSettingsManager).OnSaveSettingsCompleted(settingsContainer, saveResult);
            base.OnSaveSettingsCompleted(settingsContainer, saveResult);
        }
    }
}
