using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.ApplicationInfrastructure;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Revisions;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2
{
    /// <summary>
    /// Settings of one task profile of the task manager (v2). Edits are queued as change requests on
    /// the task configuration; each request is sent by a <see cref="TaskConfigurationModifier"/>, and
    /// the cached configuration is replaced when the task manager reports a newer revision.
    /// In bulk mode the requests wait for <see cref="ApplyChanges"/> or an aggregated save.
    /// </summary>
    public abstract class TaskManagerSettingsBase<TSettings> : ISettingsWithEnabled<TSettings>, IDeferredChanges, ISettingsSource
        where TSettings : EkaStruct
    {
        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        public event EventHandler HasChangesChanged = EmptyDelegate.For<EventHandler>();

        private const uint AllConfigurationOptions = uint.MaxValue;

        private readonly object _sync = new object();
        private readonly ISettingsManagerStatisticsService _statistics;
        private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;
        private readonly TaskConfigurationEvents _configurationEvents;
        private EkaSettingsChangeRequest<TaskConfiguration> _changeRequest = new EkaSettingsChangeRequest<TaskConfiguration>();
        private bool _hasPendingRequest;
        private TaskConfigurationOptions _pendingOptions;
        private bool _applyingChanges;
        private bool _saveInProgress;
        private Lazy<TaskConfigurationRevision<TaskConfiguration>> _configuration;

        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("SettingsV2");

        protected TaskManagerSettingsBase(SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            string profileName,
            TaskModifiersHolder taskSettingModifiersHolder,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
        {
            Guard.ArgumentIsNotNull(taskManager, nameof(taskManager));
            Guard.ArgumentIsNotNull(configurationEventsSubscription, nameof(configurationEventsSubscription));
            Guard.ArgumentIsNotNullOrWhiteSpace(profileName);
            Guard.ArgumentIsNotNull(settingsSavedNotifier, nameof(settingsSavedNotifier));

            SettingsKind = settingsKind;
            _statistics = statistics;
            _settingsSavedNotifier = settingsSavedNotifier;
            Profile = profileName;
            Holder = taskSettingModifiersHolder;
            TaskProfile = taskManager.GetTaskProfile(profileName);
            DefaultConfiguration = new Lazy<TaskConfiguration>(() => TaskProfile.GetFactoryConfiguration(AllConfigurationOptions));
            _configuration = CreateConfigurationLazy();

            _configurationEvents = configurationEventsSubscription.SubscribeOnTaskEvents(profileName);
            _configurationEvents.OnTaskConfigurationChangedEvent += OnTaskConfigurationChanged;
        }

        public SettingsKind SettingsKind { get; }

        /// <summary>Name of the task profile these settings belong to.</summary>
        protected string Profile { get; }

        protected ITaskProfile TaskProfile { get; }

        protected TaskModifiersHolder Holder { get; }

        /// <summary>The factory configuration of the profile, read once.</summary>
        protected Lazy<TaskConfiguration> DefaultConfiguration { get; }

        /// <summary>The last configuration read from the task manager, with its revision.</summary>
        protected TaskConfigurationRevision<TaskConfiguration> TaskConfiguration => _configuration.Value;

        protected virtual string Name => $"Task settings '{Profile}'";

        string ISettingsSource.Name => Name;

        public virtual bool IsBulkApply { get; set; }

        public bool SaveInProgress
        {
            get { return _saveInProgress; }
            private set
            {
                if (_saveInProgress == value)
                    return;

                _saveInProgress = value;
                RaiseHasChangesChanged();
            }
        }

        public bool HasChanges => SaveInProgress || HasChangesCore;

        /// <summary>
        /// Pending change requests that were not sent yet count as changes.
        /// </summary>
        protected virtual bool HasChangesCore
        {
            get
            {
                lock (_sync)
                {
                    return _hasPendingRequest;
                }
            }
        }

        public virtual bool IsDefault => GetSettings().Equals(GetDefaultTaskSettings()) && GetCurrentConfiguration().Enabled == DefaultConfiguration.Value.Enabled;

        public virtual bool IsEnableSupported => true;

        public virtual bool Enabled
        {
            get { return GetCurrentConfiguration().Enabled; }
            set
            {
                if (value == GetCurrentConfiguration().Enabled)
                    return;

                ApplyToConfiguration(configuration =>
                {
                    configuration.Enabled = value;
                    return configuration;
                });
            }
        }

        /// <summary>The settings with the unsent requests applied to a copy of the configuration.</summary>
        public virtual TSettings GetSettings() => GetCurrentConfiguration().GetSettings<TSettings>();

        public TSettings GetOriginalSettings() => GetOriginalConfiguration().GetSettings<TSettings>();

        public virtual TSettings GetResetLevelSettings() => GetDefaultTaskSettings();

        public void Apply(Func<TSettings, TSettings> settingsChange, [AllowNull] SettingsSecurityLevel? level = null)
        {
            Guard.ArgumentIsNotNull(settingsChange, nameof(settingsChange));
            lock (_sync)
            {
                _changeRequest.Add(settingsChange);
                _hasPendingRequest = true;
            }
            OnRequestQueued();
        }

        public virtual void ResetSettingsToDefault()
        {
            var defaultConfiguration = DefaultConfiguration.Value;
            ApplyToConfiguration(configuration =>
            {
                configuration.Enabled = defaultConfiguration.Enabled;
                configuration.SetSettings(defaultConfiguration.GetSettings<TSettings>());
                return configuration;
            });
        }

        public void ApplyChangesSync() => ApplyChanges();

        /// <summary>
        /// Lets a derived class turn its own edited values into requests first, then sends every
        /// queued request in one modifier.
        /// </summary>
        public virtual void ApplyChanges()
        {
            EkaSettingsChangeRequest<TaskConfiguration> request;
            TaskConfigurationOptions options;
            lock (_sync)
            {
                if (_applyingChanges)
                    return;

                _applyingChanges = true;
            }

            try
            {
                ApplyPrivateSettings();
                lock (_sync)
                {
                    request = _changeRequest;
                    options = _pendingOptions;
                    _changeRequest = new EkaSettingsChangeRequest<TaskConfiguration>();
                    _pendingOptions = 0;
                    if (!_hasPendingRequest)
                    {
                        return;
                    }
                    _hasPendingRequest = false;
                }
            }
            finally
            {
                lock (_sync)
                {
                    _applyingChanges = false;
                }
            }

            Tracer.TraceInformation($"{Name}: sending configuration change request");
            var modifier = new TaskConfigurationModifier(Holder, TaskProfile, request, options);
            modifier.Completed += OnModifierCompleted;
            modifier.Failed += OnModifierFailed;
            modifier.SendRequest();
            RaiseHasChangesChanged();
        }

        public virtual void RevertChanges()
        {
            lock (_sync)
            {
                _changeRequest = new EkaSettingsChangeRequest<TaskConfiguration>();
                _pendingOptions = 0;
                _hasPendingRequest = false;
            }
            Notify();
        }

        /// <summary>Hook for derived classes to queue their own values before the requests are sent.</summary>
        protected virtual void ApplyPrivateSettings()
        {
        }

        /// <summary>The configuration as last read, without the unsent requests.</summary>
        [return: MaybeNull]
        public TaskConfiguration GetOriginalConfiguration() => _configuration.Value.Configuration;

        /// <summary>
        /// Takes a newer configuration reported by the task manager; an older or equal revision is
        /// ignored unless <paramref name="force"/> is set. Returns whether the cache was replaced.
        /// </summary>
        protected virtual bool UpdateConfiguration(TaskConfiguration newConfiguration, uint revision, bool force = false)
        {
            lock (_sync)
            {
                if (!force && _configuration.IsValueCreated && revision <= _configuration.Value.Revision)
                {
                    return false;
                }

                _configuration = newConfiguration == null
                    ? CreateConfigurationLazy()
                    : new Lazy<TaskConfigurationRevision<TaskConfiguration>>(new TaskConfigurationRevision<TaskConfiguration>(newConfiguration, revision));
            }

            Notify();
            return true;
        }

        protected virtual void SaveSettings(ISettingsContainer settingsContainer)
        {
            EkaSettingsChangeRequest<TaskConfiguration> request;
            TaskConfigurationOptions options;
            ApplyPrivateSettingsForSave();
            lock (_sync)
            {
                request = _changeRequest;
                options = _pendingOptions;
                _changeRequest = new EkaSettingsChangeRequest<TaskConfiguration>();
                _pendingOptions = 0;
                _hasPendingRequest = false;
            }
            settingsContainer.AddChangeRequest(Profile, options, request);
        }

        protected virtual void OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            switch (saveResult)
            {
                case SaveSettingsResult.Success:
                    _statistics?.SettingsChanged(this);
                    if (settingsContainer?.SupressSettingsSavedNotification != true)
                    {
                        _settingsSavedNotifier.Value.NotifySettingsSaved();
                    }
                    UpdateConfiguration(null, 0, force: true);
                    break;
                case SaveSettingsResult.Cancelled:
                    RevertChanges();
                    break;
            }
        }

        void ISettingsSource.SaveSettings(ISettingsContainer settingsContainer)
        {
            Guard.ArgumentIsNotNull(settingsContainer, nameof(settingsContainer));
            SaveInProgress = true;
            SaveSettings(settingsContainer);
        }

        void ISettingsSource.OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            OnSaveSettingsCompleted(settingsContainer, saveResult);
            SaveInProgress = false;
        }

        /// <summary>Raises Changed and HasChangesChanged.</summary>
        protected void Notify()
        {
            RaiseChanged();
            RaiseHasChangesChanged();
        }

        protected virtual void RaiseChanged() => Executers.InUiAsync(() => Changed(this, EventArgs.Empty));

        protected void RaiseHasChangesChanged() => Executers.InUiAsync(() => HasChangesChanged(this, EventArgs.Empty));

        private void ApplyPrivateSettingsForSave()
        {
            lock (_sync)
            {
                _applyingChanges = true;
            }
            try
            {
                ApplyPrivateSettings();
            }
            finally
            {
                lock (_sync)
                {
                    _applyingChanges = false;
                }
            }
        }

        /// <summary>
        /// The queued request that a change of the given configuration part joins (credentials add
        /// to it rather than replace it); the part is sent with the request.
        /// </summary>
        protected EkaSettingsChangeRequest<TaskConfiguration> GetChangeRequest(TaskConfigurationOptions options)
        {
            lock (_sync)
            {
                _pendingOptions |= options;
                _hasPendingRequest = true;
                return _changeRequest;
            }
        }

        private void ApplyToConfiguration(Func<TaskConfiguration, TaskConfiguration> change)
        {
            lock (_sync)
            {
                _changeRequest.Add(change);
                _hasPendingRequest = true;
            }
            OnRequestQueued();
        }

        /// <summary>
        /// Sends at once unless in bulk mode or inside ApplyChanges (where ApplyPrivateSettings
        /// queues its values).
        /// </summary>
        private void OnRequestQueued()
        {
            bool applying;
            lock (_sync)
            {
                applying = _applyingChanges;
            }

            if (!IsBulkApply && !applying)
            {
                ApplyChanges();
            }
            else
            {
                Notify();
            }
        }

        private TaskConfiguration GetCurrentConfiguration()
        {
            EkaSettingsChangeRequest<TaskConfiguration> request;
            lock (_sync)
            {
                request = _changeRequest;
            }
            var original = GetOriginalConfiguration() ?? DefaultConfiguration.Value;
            return request.Apply((TaskConfiguration)original.DeepCopyStruct());
        }

        private TSettings GetDefaultTaskSettings() => DefaultConfiguration.Value.GetSettings<TSettings>();

        private Lazy<TaskConfigurationRevision<TaskConfiguration>> CreateConfigurationLazy()
        {
            return new Lazy<TaskConfigurationRevision<TaskConfiguration>>(() =>
            {
                if (!TaskProfile.GetConfiguration(AllConfigurationOptions, out var configuration, out var revision, new RequestInformation()))
                {
                    Tracer.TraceError($"{Name}: can't read the task configuration, the factory one is used");
                    return new TaskConfigurationRevision<TaskConfiguration>(DefaultConfiguration.Value, 0);
                }
                return new TaskConfigurationRevision<TaskConfiguration>(configuration, revision);
            });
        }

        private void OnTaskConfigurationChanged(ITaskProfile profile, TaskProfileDescriptor profileDescriptor, uint currentConfigurationRevision,
            TaskConfiguration currentConfiguration, TaskConfiguration previousConfiguration, RequestInformation requestInformation)
        {
            UpdateConfiguration(currentConfiguration, currentConfigurationRevision);
        }

        private void OnModifierCompleted(TaskConfigurationModifier modifier, TaskConfiguration configuration, uint revision)
        {
            modifier.Completed -= OnModifierCompleted;
            modifier.Failed -= OnModifierFailed;
            _statistics?.SettingsChanged(this);
            _settingsSavedNotifier.Value.NotifySettingsSaved();
            UpdateConfiguration(configuration, revision);
        }

        private void OnModifierFailed(TaskConfigurationModifier modifier, int resultCode)
        {
            modifier.Completed -= OnModifierCompleted;
            modifier.Failed -= OnModifierFailed;
            Tracer.TraceError($"{Name}: configuration change failed, result {resultCode}");
            // The configuration is reread, so the failed edits disappear from GetSettings.
            UpdateConfiguration(null, 0, force: true);
        }
    }
}
