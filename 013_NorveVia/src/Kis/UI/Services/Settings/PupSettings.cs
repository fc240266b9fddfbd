/*
 * Exposes three feature bits of the system watcher's FeaturesMask as PupDetection settings, built
 * on the system watcher settings controller. It keeps a snapshot of the service settings plus a
 * baseline of the mask and enabled values, and HasChanges compares the live values against that
 * baseline. When IsBulkApply is false, each flag change is applied at once through an aggregate
 * settings applier. The save then proceeds through the ISettingsSource methods, which set and
 * clear SaveInProgress, refresh the baseline on success and revert on failure.
 */
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Eka.Sw;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using System;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class PupSettings : IDeferredChanges, ISettingsSource, IEnableable, ISupportStatistics
    {
        private readonly ISettingsManagerStatisticsService _statistics;
        private readonly SystemWatcherSettings _systemWatcherSettingsController;
        private readonly ISettingsApplier _settingsApplier;
        /// <summary>
        /// Lazy, so the notifier is only resolved when a completed save actually has to report.
        /// </summary>
        private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;
        /// <summary>
        /// The snapshot that the flag getters read. UpdateSettings reloads it after saves, reverts
        /// and external changes.
        /// </summary>
        private SwUpdEkaSettings5 _systemWatcherSettings;
        /// <summary>
        /// Together with _originalEnabled, this is the baseline for HasChangesCore. It is reset by
        /// each successful save, each revert and each external change accepted while nothing is
        /// pending.
        /// </summary>
        private uint _originalFeaturesMask;
        private bool _originalEnabled;
        private bool _saveInProgress;

        public PupSettings(
            ISettingsManagerStatisticsService settings,
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
            Guard.ArgumentIsNotNull(settingsSavedNotifier, nameof(settingsSavedNotifier));

            _settingsApplier = settingsApplier;
            _systemWatcherSettingsController = settingsManager.SystemWatcherSettings;
            // Sets bulk mode on the controller itself. This class's own IsBulkApply is a separate
            // property and starts as false.
            _systemWatcherSettingsController.IsBulkApply = true;
            _statistics = settings;
            _systemWatcherSettings = _systemWatcherSettingsController.GetServiceSettings();
            _originalFeaturesMask = _systemWatcherSettings.FeaturesMask;
            _originalEnabled = _systemWatcherSettingsController.Enabled;
            _settingsSavedNotifier = settingsSavedNotifier;
            _systemWatcherSettingsController.Changed += (_, _) => OnSystemWatcherSettingsChanged();
            _systemWatcherSettingsController.HasChangesChanged += (_, _) => OnSystemWatcherHasChangesChanged();
        }

        public SettingsKind SettingsKind
        {
            get { return SettingsKind.PupDetection; }
        }

        public bool IsBulkApply { get; set; }

        public bool Enabled
        {
            // Both conditions must hold. Setting the value to false only clears the flag and
            // leaves the watcher enabled.
            get { return _systemWatcherSettingsController.Enabled && HasFlag(SystemWatcherFeaturesMask.HeuristicOnlyAsWarning); }
            set
            {
                var watcherEnabled = false;
                if (value)
                {
                    if (!_systemWatcherSettingsController.Enabled)
                    {
                        _systemWatcherSettingsController.Enabled = true;
                        watcherEnabled = true;
                    }
                }

                // Skips a save when the flag already matches, unless the watcher was just enabled
                // above.
                if (!watcherEnabled && HasFlag(SystemWatcherFeaturesMask.HeuristicOnlyAsWarning) == value)
                    return;

                // Example: the watcher is off and the flag is already set, and the value is true.
                // The watcher is switched on, watcherEnabled becomes true, so the flag is written
                // again and, outside bulk mode, applied.
                UpdateFlag(SystemWatcherFeaturesMask.HeuristicOnlyAsWarning, value);
            }
        }

        public bool UseInstallationAssistant
        {
            get { return HasFlag(SystemWatcherFeaturesMask.DropperOnlyAsWarning); }
            set { UpdateFlag(SystemWatcherFeaturesMask.DropperOnlyAsWarning, value); }
        }

        public bool BlockInstallAdditionalOffers
        {
            get
            {
                return HasFlag(SystemWatcherFeaturesMask.HeuristicDropWithoutPremiumRequest);

            }
            set
            {
                UpdateFlag(SystemWatcherFeaturesMask.HeuristicDropWithoutPremiumRequest, value);
            }
        }

        /// <summary>
        /// Also true while a save is running, so callers see pending changes until
        /// OnSaveSettingsCompleted clears the save flag.
        /// </summary>
        public bool HasChanges => SaveInProgress || HasChangesCore;

        public bool SaveInProgress
        {
            get => _saveInProgress;
            private set
            {
                // HasChangesChanged is raised only on an actual transition.
                if (_saveInProgress == value)
                {
                    return;
                }
                _saveInProgress = value;
                RaiseHasChangesChanged();
            }
        }

        public event EventHandler ChangedEvent;
        public event EventHandler HasChangesChanged;
        string ISettingsSource.Name => "Pups Settings";
        public void ApplyChangesSync() => ApplyChanges();

        public void ApplyChanges()
        {
            // Applies this source on its own, reverts on cancellation, and asks for the saved
            // notification to be suppressed. NotifySettingsSavedIfNeeded later checks that flag on
            // the container.
            _settingsApplier.MakeAggregateBuilder()
                .AddSettings(this)
                .OnSettingsCancelled(RevertChanges)
                .SupressSettingsSavedNotification(true)
                .Build().ApplySettings();
        }

        public void RevertChanges()
        {
            // The controller is reverted first and the snapshot reloaded second, so the snapshot
            // and baseline match the reverted values and HasChangesCore becomes false.
            _systemWatcherSettingsController.RevertChanges();
            UpdateSettings();
        }

        private bool HasChangesCore
        {
            get
            {
                return _originalEnabled != _systemWatcherSettingsController.Enabled
                       || _originalFeaturesMask != _systemWatcherSettings.FeaturesMask;
            }
        }

        private void UpdateSettings()
        {
            // Taking the baseline from the fresh snapshot makes HasChangesCore false immediately
            // afterwards.
            _systemWatcherSettings = _systemWatcherSettingsController.GetServiceSettings();
            _originalFeaturesMask = _systemWatcherSettings.FeaturesMask;
            _originalEnabled = _systemWatcherSettingsController.Enabled;
            RaiseHasChangesChanged();
        }

        private bool HasFlag(SystemWatcherFeaturesMask systemWatcherFeaturesMask)
        {
            return _systemWatcherSettings.FeaturesMask.HasFlag(systemWatcherFeaturesMask);
        }

        private void UpdateFlag(SystemWatcherFeaturesMask systemWatcherFeaturesMask, bool value)
        {
            // Outside bulk mode, the save flag is set before Apply. If the controller raises
            // Changed in the meantime, HasChanges is already true, so
            // OnSystemWatcherSettingsChanged neither resets the baseline nor raises ChangedEvent.
            if(!IsBulkApply)
                SaveInProgress = true;

            _systemWatcherSettingsController.Apply(settings => settings.FeaturesMask = settings.FeaturesMask.UpdateFlag(systemWatcherFeaturesMask, value), _systemWatcherSettings);

            if (!IsBulkApply)
                ApplyChanges();

            // Raised in both modes, so bound UI re-reads HasChanges after a bulk edit as well.
            RaiseHasChangesChanged();
        }

        void ISettingsSource.SaveSettings(ISettingsContainer settingsContainer)
        {
            Guard.ArgumentIsNotNull(settingsContainer, nameof(settingsContainer));
            // Marks the save before delegating to the controller's own ISettingsSource
            // implementation.
            SaveInProgress = true;
            ((ISettingsSource)_systemWatcherSettingsController).SaveSettings(settingsContainer);
        }

        void ISettingsSource.OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            Guard.ArgumentIsNotNull(settingsContainer, nameof(settingsContainer));
            SaveInProgress = false;
            ((ISettingsSource)_systemWatcherSettingsController).OnSaveSettingsCompleted(settingsContainer, saveResult);
            // On success, the saved values become the new baseline before ChangedEvent, the
            // optional notification and the statistics update. On failure, changes are reverted
            // only outside bulk mode, so bulk edits stay pending.
            if (saveResult == SaveSettingsResult.Success)
            {
                UpdateSettings();
                ChangedEvent?.Invoke(this, EventArgs.Empty);

                NotifySettingsSavedIfNeeded(settingsContainer);

                _statistics.SettingsChanged(this);
            }
            else if (!IsBulkApply)
            {
                RevertChanges();
            }
        }

        private void NotifySettingsSavedIfNeeded(ISettingsContainer settingsContainer)
        {
            if (!settingsContainer.SupressSettingsSavedNotification)
                _settingsSavedNotifier.Value.NotifySettingsSaved();
        }
        private void OnSystemWatcherSettingsChanged()
        {
            // Changes from outside become the new baseline only when nothing is pending here.
            // Pending edits or a running save keep the old baseline.
            if (!HasChanges)
                UpdateSettings();

            if(!SaveInProgress)
                ChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        private void OnSystemWatcherHasChangesChanged() => RaiseHasChangesChanged();

        private void RaiseHasChangesChanged()
        {
            HasChangesChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
