using System;
using System.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
{
    /// <summary>
    /// Base class for settings that are read and applied through the compatibility layer and are
    /// identified by a CompatibleSettingsId. Edits stay in the current settings until applied;
    /// outside changes reported by the manager replace them only when nothing is pending.
    /// Derived classes decide whether the settings can be switched on and off, and may read and
    /// apply them through another manager.
    /// </summary>
    public abstract class CompatibilityLayerSettings<TSettings> : ICompatibilityLayerSettings<TSettings>, IDeferredChanges, ISettingsSource
        where TSettings : EkaStruct
    {
        public event EventHandler HasChangesChanged = EmptyDelegate.For<EventHandler>();

        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        private readonly ISettingsManagerStatisticsService _statistics;
        private readonly ICompatibilityLayerSettingsManager _compatibilityLayerSettingsManager;
        private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;
        private readonly IEventsSubscription _subscription;
        private readonly object _lockOriginalSettings = new object();
        private readonly ComponentTracer _trace = ComponentTracer.Get("Settings");
        private TSettings _originalSettings;
        private TSettings _currentSettings;
        private bool _saveInProgress;

        protected CompatibilityLayerSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
            CompatibleSettingsId settingsId)
            : this(settingsKind, statistics, compatibilityLayerSettingsManager, settingsId, null)
        {
        }

        protected CompatibilityLayerSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
            CompatibleSettingsId settingsId,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
        {
            _compatibilityLayerSettingsManager = Guard.EnsureArgumentIsNotNull(compatibilityLayerSettingsManager);

            SettingsKind = settingsKind;
            SettingsId = settingsId;
            _statistics = statistics;
            _settingsSavedNotifier = settingsSavedNotifier;
            _subscription = _compatibilityLayerSettingsManager.SubscribeOnSettingsChanged(settingsId, OnSettingsChangedOutside);
        }

        public SettingsKind SettingsKind { get; }

        public CompatibleSettingsId SettingsId { get; }

        public abstract bool Enabled { get; set; }

        public bool IsBulkApply { get; set; }

        public bool HasChanges => SaveInProgress || HasChangesCore;

        public bool SaveInProgress
        {
            get => _saveInProgress;
            private set
            {
                if (_saveInProgress == value)
                    return;

                _saveInProgress = value;
                RaiseHasChangesChanged();
            }
        }

        public virtual bool IsDefault => GetSettingsByLevel(SettingsSecurityLevel.Default).Equals(GetSettings());

        public bool IsReset => CurrentLevel == SettingsSecurityLevel.Reset;

        public SettingsSecurityLevel CurrentLevel
        {
            get
            {
                var resultCode = _compatibilityLayerSettingsManager.GetLevelBySettings(GetSettings(), out var level);
                return resultCode == ResultCode.sOk ? ToSecurityLevel(level) : SettingsSecurityLevel.Unknown;
            }
            set => Apply(_ => GetSettingsByLevel(value), value);
        }

        string ISettingsSource.Name => $"Compatibility layer settings '{SettingsId}'";

        public TSettings GetSettings()
        {
            var settings = LazyInitializer.EnsureInitialized(ref _currentSettings, ReadSettings);
            lock (_lockOriginalSettings)
            {
                if (_originalSettings == null)
                {
                    _originalSettings = settings.DeepCopy();
                }
            }
            return settings;
        }

        public TSettings GetOriginalSettings()
        {
            lock (_lockOriginalSettings)
            {
                return _originalSettings;
            }
        }

        public void Apply(Func<TSettings, TSettings> settingsChange, SettingsSecurityLevel? level = null)
        {
            Guard.ArgumentIsNotNull(settingsChange);
            var settings = settingsChange(GetSettings());
            Guard.IsNotNull(settings, nameof(settings));
            UpdateCurrentSettings(settings);
        }

        public void ResetSettingsToDefault() => UpdateCurrentSettings(GetResetLevelSettings());

        public TSettings GetResetLevelSettings() => GetSettingsByLevel(SettingsLevel.Reset);

        public TSettings GetSettingsByLevel(SettingsSecurityLevel level) => GetSettingsByLevel(ToSettingsLevel(level, general: false));

        public void SetGeneralCurrentSettingsLevel(SettingsSecurityLevel level) =>
            Apply(_ => GetSettingsByLevel(ToSettingsLevel(level, general: true)), level);

        /// <summary>
        /// Writes the current settings at once, whatever IsBulkApply says, and returns the native
        /// result. On success the written settings become the new baseline.
        /// </summary>
        public ResultCode ApplyCompatibilityLayerSettings()
        {
            var settings = GetSettings();
            ResultCode resultCode;
            using (_subscription?.SuppressEvents())
            {
                resultCode = ApplySettingsImpl(settings);
            }

            if (resultCode == ResultCode.sOk)
            {
                lock (_lockOriginalSettings)
                {
                    _originalSettings = settings.DeepCopy();
                }
                RaiseHasChangesChanged();
                NotifySettingsSavedIfNeeded();
            }
            else
            {
                TraceError($"Failed to apply settings. Error = {resultCode}");
            }
            return resultCode;
        }

        public void ApplyChanges()
        {
            if (!HasChanges)
            {
                TraceInfo("No changes. Apply will be skipped.");
                return;
            }

            // In bulk mode a failed write leaves the edits pending for a later retry; otherwise
            // they are discarded.
            if (ApplyCompatibilityLayerSettings() != ResultCode.sOk && !IsBulkApply)
            {
                RevertChanges();
            }
        }

        public void ApplyChangesSync() => ApplyChanges();

        public void RevertChanges()
        {
            TraceInfo("Revert changes");
            UpdateSettingsWithNotification();
        }

        protected virtual ResultCode ApplySettingsImpl(EkaStruct settings) =>
            _compatibilityLayerSettingsManager.ApplySettings(SettingsId, settings);

        protected virtual (ResultCode resultCode, EkaStruct settings) GetSettingsImpl()
        {
            var resultCode = _compatibilityLayerSettingsManager.GetSettings(SettingsId, out var settings);
            return (resultCode, settings);
        }

        public virtual void SaveSettings(ISettingsContainer settingsContainer)
        {
            Guard.ArgumentIsNotNull(settingsContainer);
            SaveInProgress = true;
            settingsContainer.AddCompatibilityLayerSettings(SettingsId, GetSettings());
        }

        public virtual void OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            switch (saveResult)
            {
                case SaveSettingsResult.Success:
                    // Clearing the baseline makes the next GetSettings take the saved settings as it.
                    lock (_lockOriginalSettings)
                    {
                        _originalSettings = null;
                    }
                    RaiseHasChangesChanged();
                    NotifySettingsSavedIfNeeded(settingsContainer);
                    _statistics?.SettingsChanged(this);
                    break;
                case SaveSettingsResult.Cancelled:
                    RevertChanges();
                    break;
            }
            SaveInProgress = false;
        }

        private bool HasChangesCore => _currentSettings != null && !GetSettings().Equals(GetOriginalSettings());

        private TSettings GetSettingsByLevel(SettingsLevel level)
        {
            var resultCode = _compatibilityLayerSettingsManager.GetSettingsByLevel(SettingsId, level, out var settings);
            if (resultCode != ResultCode.sOk || settings is not TSettings typed)
            {
                TraceError($"Can't get settings of level {level}. Error = {resultCode}");
                return GetSettings().DeepCopy();
            }
            return typed;
        }

        private TSettings ReadSettings()
        {
            var (resultCode, settings) = GetSettingsImpl();
            if (resultCode != ResultCode.sOk || settings == null)
            {
                throw new InvalidOperationException($"Can't read compatibility layer settings '{SettingsId}': {resultCode}");
            }
            return (TSettings)settings;
        }

        private void OnSettingsChangedOutside()
        {
            // Pending user edits and running saves are not overwritten; before the first read
            // there is nothing to refresh.
            if (_currentSettings == null || HasChanges)
            {
                return;
            }
            TraceInfo("Settings changed outside");
            UpdateSettingsWithNotification();
        }

        private void UpdateSettingsWithNotification()
        {
            lock (_lockOriginalSettings)
            {
                _originalSettings = null;
            }
            Interlocked.Exchange(ref _currentSettings, null);
            RaiseChanged();
            RaiseHasChangesChanged();
        }

        private void UpdateCurrentSettings(TSettings settings)
        {
            Interlocked.Exchange(ref _currentSettings, settings);
            RaiseHasChangesChanged();

            if (IsBulkApply)
            {
                RaiseChanged();
            }
            else
            {
                ApplyChanges();
            }
        }

        private void NotifySettingsSavedIfNeeded(ISettingsContainer settingsContainer = null)
        {
            if (settingsContainer?.SupressSettingsSavedNotification != true)
            {
                _settingsSavedNotifier?.Value.NotifySettingsSaved();
            }
        }

        private void RaiseChanged() => Executers.InUiAsync(() => Changed(this, EventArgs.Empty));

        private void RaiseHasChangesChanged() => Executers.InUiAsync(() => HasChangesChanged(this, EventArgs.Empty));

        /// <summary>
        /// The general levels are the presets of the basic settings scope.
        /// </summary>
        private static SettingsLevel ToSettingsLevel(SettingsSecurityLevel level, bool general)
        {
            switch (level)
            {
                case SettingsSecurityLevel.Low:
                    return general ? SettingsLevel.GeneralHighPerformance : SettingsLevel.HighPerformance;
                case SettingsSecurityLevel.High:
                    return general ? SettingsLevel.GeneralHighProtection : SettingsLevel.HighProtection;
                case SettingsSecurityLevel.Custom:
                    return SettingsLevel.Custom;
                case SettingsSecurityLevel.Reset:
                    return SettingsLevel.Reset;
                default:
                    return general ? SettingsLevel.GeneralDefault : SettingsLevel.Default;
            }
        }

        private static SettingsSecurityLevel ToSecurityLevel(SettingsLevel level)
        {
            switch (level)
            {
                case SettingsLevel.Default:
                case SettingsLevel.GeneralDefault:
                    return SettingsSecurityLevel.Default;
                case SettingsLevel.HighPerformance:
                case SettingsLevel.GeneralHighPerformance:
                    return SettingsSecurityLevel.Low;
                case SettingsLevel.HighProtection:
                case SettingsLevel.GeneralHighProtection:
                    return SettingsSecurityLevel.High;
                case SettingsLevel.Custom:
                    return SettingsSecurityLevel.Custom;
                case SettingsLevel.Reset:
                    return SettingsSecurityLevel.Reset;
                default:
                    return SettingsSecurityLevel.Unknown;
            }
        }

        private void TraceInfo(string message) => _trace.TraceInformation($"{GetType().Name}<{typeof(TSettings)}> '{SettingsId}': {message}");

        private void TraceError(string message) => _trace.TraceError($"{GetType().Name}<{typeof(TSettings)}> '{SettingsId}': {message}");
    }
}
