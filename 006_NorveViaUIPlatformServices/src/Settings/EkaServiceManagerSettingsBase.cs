/*
 * Keeps a per-service working copy of native settings in sync with the service manager, tracking
 * unsaved edits by comparing a current copy with an original baseline. GetSettings reads settings
 * lazily and seeds the baseline. Apply replaces the current copy and, unless IsBulkApply is set,
 * writes it through ApplyChanges at once. Writes can also go through ISettingsSource, where a
 * container collects values and OnSaveSettingsCompleted settles the baseline. Reverting, or a
 * change event from the service, clears both copies so the next GetSettings reloads them. Events
 * are posted asynchronously to the UI thread.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using System;
using System.Threading;

namespace NorveVia.UI.Platform.Services.Settings
{
    /// <summary>
    /// Base class for settings of services, that control settings via interface ServiceManager.
    /// 
    /// Lack of methods means that corresponding method is not implemented for object.
    /// 
    /// All methods are available for the IServiceSettings
    /// 
    /// List of methods that should not be available and not used for Eka settings of root tasks (or 3i, or pdso):
    ///  * Enable / Disable
    ///  * HasAccess / HasWriteAccess
    /// </summary>
    public abstract class EkaServiceManagerSettingsBase<TSettings> : IServiceSettings<TSettings>, ISettingsWithEnabled<TSettings>, ISettings<TSettings>, ISupportStatistics, IEnableable, IDeferredChanges, ISettingsSource
        where TSettings : EkaStruct, new()
    {
        public event EventHandler HasChangesChanged = EmptyDelegate.For<EventHandler>();

        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Baseline for change detection. Null means it is re-seeded from the current copy on the
        /// next GetSettings. Guarded by _lockOriginalSettings.
        /// </summary>
        private TSettings _originalSettings;

        /// <summary>
        /// Working copy edited by Apply. Null forces GetSettings to reload from the service
        /// manager. It is swapped with Interlocked.Exchange, not under the lock.
        /// </summary>
        private TSettings _currentSettings;

        private readonly ISettingsManagerStatisticsService _statistics;
        private readonly IServiceManager _serviceManager;
        private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;
        private readonly object _lockOriginalSettings = new object();
        private readonly string _serviceName;
        private readonly ServiceSettingsEvents _subscription;
        private readonly ComponentTracer _trace = ComponentTracer.Get("Settings");
        /// <summary>
        /// Fetched from the service manager at most once, on first use by IsDefault,
        /// ResetSettingsToDefault or GetResetLevelSettings, and cached afterwards.
        /// </summary>
        private readonly Lazy<TSettings> _defaultSettings;
        private bool _saveInProgress;

        protected EkaServiceManagerSettingsBase(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier,
            ServiceName serviceName)
        {
            Guard.ArgumentIsNotNull(serviceManager, nameof(serviceManager));
            Guard.ArgumentIsNotNull(serviceSettingsEventsSubscription, nameof(serviceSettingsEventsSubscription));
            Guard.ArgumentIsNotNull(serviceSettingsEventsSubscription, nameof(serviceSettingsEventsSubscription));

            IsBulkApply = false;         // default value

            _serviceManager = serviceManager;
            _statistics = statistics;
            SettingsKind = settingsKind;
            _serviceName = ServiceNameConverter.NativeNameToString(serviceName);
            _defaultSettings = new Lazy<TSettings>(GetDefaultSettingsFromServiceManager);

            // Order is important! settingsSavedNotifier has dependency on IServiceSettings<TSettings>, but we should govern work
            // of this settings become final object.
            _settingsSavedNotifier = settingsSavedNotifier;
            _subscription = SubscribeToEvents(serviceSettingsEventsSubscription);
        }

        public SettingsKind SettingsKind { get; }

        /// <summary>
        /// Between ISettingsSource.SaveSettings and OnSaveSettingsCompleted this is true even when
        /// the current copy equals the baseline. Otherwise the comparison may trigger a
        /// service-manager read through GetSettings.
        /// </summary>
        public bool HasChanges => SaveInProgress || HasChangesCore;

        public bool SaveInProgress
        {
            get { return _saveInProgress; }
            private set
            {
                // Only a real transition raises HasChangesChanged, so assigning the same value
                // again posts no event.
                if (_saveInProgress == value)
                    return;

                _saveInProgress = value;
                RaiseHasChangesChanged();
            }
        }

        /// <summary>
        /// Compares with the cached defaults through Equals. The first call may make two
        /// service-manager requests, one for defaults and one for current settings.
        /// </summary>
        public virtual bool IsDefault => _defaultSettings.Value.Equals(GetSettings());

        /// <summary>
        /// These settings are always on and cannot be switched: reading gives true, assigning
        /// throws NotSupportedException, and IsEnableSupported reports false.
        /// </summary>
        bool IEnableable.Enabled
        {
            get { return true; }
            set { throw new NotSupportedException(); }
        }

        bool IEnableable.IsEnableSupported => false;

        /// <summary>
        /// When true, Apply only stores the new values and raises Changed. Nothing is written until
        /// ApplyChanges runs, and a failed write is not reverted.
        /// </summary>
        public bool IsBulkApply { get; set; }

        string ISettingsSource.Name => "Service settings '" + _serviceName + "'";

        public string GetServiceName()
        {
            return _serviceName;
        }

        public TSettings GetSettings()
        {
            // EnsureInitialized loads only while _currentSettings is null, and the baseline is
            // seeded only if it is null too, so an existing baseline is kept. Example: after a
            // successful save clears the baseline, the next call copies the saved values into it
            // and HasChanges becomes false.
            var settings = LazyInitializer.EnsureInitialized(ref _currentSettings, GetSettingsFromServiceManager);
            InitializeOriginalSettings(settings);
            return settings;
        }

        public void Apply(TSettings settings, SettingsSecurityLevel? level = null)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            UpdateCurrentSettings(settings);
        }

        public virtual void Apply(Func<TSettings, TSettings> getNewSettings, SettingsSecurityLevel? level = null)
        {
            Guard.ArgumentIsNotNull(getNewSettings, nameof(getNewSettings));
            // The callback receives the current working copy, loaded if needed. It must return
            // non-null settings, or Guard.IsNotNull rejects them.
            TSettings settings = getNewSettings(GetSettings());
            Guard.IsNotNull(settings, nameof(settings));
            UpdateCurrentSettings(settings);
        }

        public virtual void ResetSettingsToDefault()
        {
            // The deep copy keeps later edits of the working copy from altering the cached
            // defaults.
            UpdateCurrentSettings(_defaultSettings.Value.DeepCopy());
        }

        public virtual TSettings GetResetLevelSettings()
        {
            return _defaultSettings.Value;
        }

        public void ApplyChangesSync()
        {
            ApplyChanges();
        }

        public void ApplyChanges()
        {
            // Nothing is written when the working copy equals the baseline and no container save
            // is running.
            if (HasChanges == false)
            {
                TraceInfo("Service settings '" + _serviceName + "' has no changes. Apply will be skipped.");
                return;
            }

            TraceInfo("Apply changes for service settings '" + _serviceName + "'");
            // The write goes through the overridable SetServiceSettingsInternal, so a subclass can
            // route it elsewhere.
            ResultCode rCode = SetServiceSettingsInternal(_currentSettings);

            switch (rCode)
            {
                // Success makes the written values the new baseline, so HasChanges becomes false.
                // With no container passed, the saved notification is sent.
                case ResultCode.sOk:
                    UpdateOriginalSettings(_currentSettings);
                    RaiseHasChangesChanged();
                    NotifySettingsSavedIfNeeded();
                    break;
                // A cancel reported by the service discards the edit: both copies are cleared and
                // reloaded on the next read.
                case ResultCode.eOperationCanceled:
                    TraceInfo("Canceled changes for service settings '" + _serviceName + "'");
                    RevertChanges();
                    break;
                default:
                    // Отказоустойчивость UI.
                    // Не обрабатываем ошибки.
                    TraceError($"Failed to apply changes settings for {_serviceName}. Error = {rCode}");
                    // In bulk mode the failed edit stays pending in the working copy and
                    // HasChanges remains true. Otherwise the edit is dropped and the values are
                    // reloaded from the service manager.
                    if (!IsBulkApply)
                    {
                        RevertChanges();
                    }
                    break;
            }
        }

        public void RevertChanges()
        {
            TraceInfo($"Revert changes for service settings '{_serviceName}'");
            // With no argument, both the baseline and the working copy become null, so the next
            // GetSettings reads the service manager again and reseeds the baseline.
            UpdateSettingsWithNotification();
        }

        public TSettings GetOriginalSettings()
        {
            lock (_lockOriginalSettings)
            {
                return _originalSettings;
            }
        }

        private TSettings GetSettingsFromServiceManager()
        {
            TraceInfo("GetServiceSettings for " + _serviceName);
            var serviceSettings = new TSettings();
            // On failure the error is only traced, and whatever serviceSettings holds is returned:
            // the new TSettings, unless an override changed it.
            if (GetSettingsInternal(ref serviceSettings) == false)
            {
                TraceError("Can't retrieve settings for service '" + _serviceName + "' from service manager.");
            }
            return serviceSettings;
        }

        protected virtual ResultCode SetServiceSettingsInternal(TSettings settings)
        {
            return _serviceManager.SetServiceSettings(_serviceName, settings);
        }

        /// <summary>
        /// Any exception from the service manager becomes false, and the caller keeps its own
        /// instance.
        /// </summary>
        protected virtual bool GetSettingsInternal(ref TSettings settings)
        {
            EkaStruct result;

            try
            {
                result = _serviceManager.GetServiceSettings(_serviceName);
            }
            catch
            {
                return false;
            }

            settings = (TSettings)result;
            return true;
        }

        private bool HasChangesCore
        {
            get
            {
                var settings = GetSettings();
                var originalSettings = GetOriginalSettings();

                return !settings.Equals(originalSettings);
            }
        }

        private TSettings GetDefaultSettingsFromServiceManager()
        {
            var config = new ServiceConfig();

            // Falls back to a new TSettings when the default config cannot be fetched or yields no
            // settings copy, so a missing config still produces an object.
            if (GetDefaultServiceConfigInternal(ref config) == false || config.TryGetSettingsCopy(out var defaultSettings) == false)
            {
                TraceError("Can't retrieve default configuration for service '" + _serviceName + "' from service manager.");
                defaultSettings = new TSettings();
            }

            return (TSettings)defaultSettings;
        }

        private bool GetDefaultServiceConfigInternal(ref ServiceConfig config)
        {
            try
            {
                config = _serviceManager.GetDefaultServiceConfig(_serviceName);
            }
            catch
            {
                return false;
            }

            return true;
        }

        private ServiceSettingsEvents SubscribeToEvents(IServiceSettingsEventsSubscription serviceSettingsEventsSubscription)
        {
            var subscription = serviceSettingsEventsSubscription.SubscribeOnServiceEvents(_serviceName);
            TraceInfo($"Service settings '{_serviceName}'. SubscribeOnServiceEvents");
            // Service-side changes are ignored while local edits are pending, or before anything
            // was loaded, so a pending edit is not overwritten by the refresh.
            subscription.OnSettingsChangedEvent += (_, _) =>
                {
                    if (_currentSettings == null || HasChanges)
                    {
                        return;
                    }

                    // Clearing both copies first makes GetSettings read fresh values from the
                    // service manager instead of returning the cached working copy.
                    UpdateSettingsWithNotification();

                    var newSettings = GetSettings();
                    if (newSettings == null)
                    {
                        TraceInfo("Can't read settings from native provider");
                        return;
                    }

                    TraceInfo($"Update internal settings & send 'SettingsChanged' event for '{_serviceName}'");
                    // The reloaded values become both baseline and working copy, and Changed is
                    // raised so listeners pick them up.
                    UpdateSettingsWithNotification(newSettings);
                };
            return subscription;
        }

        /// <summary>
        /// The default null clears both copies, which is the form reverting uses. A non-null
        /// argument sets the baseline to a deep copy and the working copy to the instance itself.
        /// </summary>
        private void UpdateSettingsWithNotification(TSettings settings = default(TSettings))
        {
            UpdateOriginalSettings(settings);
            Interlocked.Exchange(ref _currentSettings, settings);
            RaiseChanged();
            RaiseHasChangesChanged();
        }

        /// <summary>
        /// HasChangesChanged is raised before any write. In immediate mode ApplyChanges then writes
        /// and rebases, reverts or keeps the edit depending on the result code.
        /// </summary>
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

        private void RaiseChanged() => RaiseEventInUiThreadAsync(Changed);

        private void RaiseHasChangesChanged() => RaiseEventInUiThreadAsync(HasChangesChanged);

        /// <summary>
        /// Handlers run later on the UI thread, not inside the call that changed the state, so they
        /// see whatever state exists when they execute.
        /// </summary>
        private void RaiseEventInUiThreadAsync(EventHandler e)
        {
            Executers.InUiAsync(() => e(this, EventArgs.Empty));
        }

        void ISettingsSource.SaveSettings(ISettingsContainer settingsContainer)
        {
            Guard.ArgumentIsNotNull(settingsContainer, nameof(settingsContainer));
            // Set before the settings go to the container, so HasChanges stays true until
            // OnSaveSettingsCompleted.
            SaveInProgress = true;
            settingsContainer.AddServiceSettings(_serviceName, GetSettings());
        }

        void ISettingsSource.OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            TraceInfo("Save settings completed");

            switch (saveResult)
            {
                case SaveSettingsResult.Success:
                    // Clearing the baseline lets the next GetSettings reseed it from the saved
                    // working copy, which makes HasChanges false once SaveInProgress drops.
                    ResetOriginalSettings();
                    RaiseHasChangesChanged();
                    NotifySettingsSavedIfNeeded(settingsContainer);
                    _statistics.SettingsChanged(this);
                    break;
                case SaveSettingsResult.Cancelled:
                    RevertChanges();
                    break;
            }
            // Cleared for every result, including ones not handled above, which raises
            // HasChangesChanged if it was set.
            SaveInProgress = false;
        }

        private void ResetOriginalSettings()
        {
            TraceInfo("Reset original settings");
            lock (_lockOriginalSettings)
            {
                _originalSettings = default(TSettings);
            }
        }

        private void UpdateOriginalSettings(TSettings settings)
        {
            TraceInfo("Update original settings. Settings is " + (settings == null ? "null" : "not null"));
            lock (_lockOriginalSettings)
            {
                // The deep copy keeps the baseline independent of later edits to the working copy;
                // null stays null.
                _originalSettings = settings?.DeepCopy();
            }
        }

        private void InitializeOriginalSettings(TSettings settings)
        {
            TraceInfo("Initialize original settings");
            lock (_lockOriginalSettings)
            {
                // Seeds only once. The lock is re-entered inside UpdateOriginalSettings, which
                // Monitor allows for the same thread.
                if (_originalSettings == null)
                {
                    UpdateOriginalSettings(settings);
                }
            }
        }

        private void NotifySettingsSavedIfNeeded(ISettingsContainer settingsContainer = null)
        {
            // Only an explicit true suppresses the notification. With no container, or one whose
            // flag is false, the notifier's Value is created if needed and NotifySettingsSaved
            // runs.
            if (settingsContainer?.SupressSettingsSavedNotification != true)
            {
                _settingsSavedNotifier.Value.NotifySettingsSaved();
            }
        }

        private void TraceInfo(string message)
        {
            // Messages carry the concrete class name and the TSettings type, so entries from
            // different services can be told apart.
            _trace.TraceInformation($"{GetType().Name}<{typeof(TSettings)}>: {message}");
        }

        private void TraceError(string message)
        {
            _trace.TraceError($"{GetType().Name}<{typeof(TSettings)}>: {message}");
        }
    }
}
