/*
 * Exposes one native profile's configuration to the UI as editable settings, optionally taking the
 * enabled flag from a second profile. Reads go through a lazily loaded Cache that holds a working
 * Cfg for each profile plus a deep-copied snapshot, and HasChanges compares the two. Edits go
 * through Apply, which changes the working copy, raises HasChangesChanged and, unless IsBulkApply
 * is set, writes the changes back through the task manager. Saves can also run through
 * ISettingsSource: SaveSettings hands the changed profiles to a container, and
 * OnSaveSettingsCompleted then resets or reverts. Product events about either profile drop the
 * cache so it reloads.
 */
using System;
using System.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Platform;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Services.Exceptions;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.UI.Platform.Services.Settings
{
    /// <summary>
    /// TSettings is the concrete type stored in Cfg.settings; every getter casts a deep copy of
    /// that field to it, so TSettings must match the struct the native profile holds.
    /// </summary>
    public class PragueProfileSettings<TSettings> : IPragueProfileSettings<TSettings>, ISettingsSource, IScheduleSettings, ITaskRunAsSettings where TSettings : PragueStruct, new()
    {
        private readonly ISettingsManagerStatisticsService _statistics;
        private readonly ITaskManager _taskManager;
        private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;
        private readonly ProfileName _profile;
        private readonly ProfileName _enableProfile;
        /// <summary>
        /// Computed once here; it decides whether the enable profile needs its own save when the
        /// value profile is saved too.
        /// </summary>
        private readonly bool _isEnableProfileDifferent;

        /// <summary>
        /// Replaced wholesale by RevertChanges, so callers must go through this field each time
        /// rather than keep a Cache reference.
        /// </summary>
        private Cache _cachedData;
        /// <summary>
        /// True from SaveSettings until OnSaveSettingsCompleted; HasChanges reports true for that
        /// whole span.
        /// </summary>
        private bool _saveInProgress;

        /// <summary>
        /// Passes profile as the enable profile too, so _isEnableProfileDifferent is false and the
        /// enabled flag lives in the same Cfg as the settings.
        /// </summary>
        public PragueProfileSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, 
            IProfileProductEvents productEvents, Lazy<ISettingsSavedNotifier> settingsSavedNotifier, ProfileName profile)
            : this(settingsKind, statistics, taskManager, productEvents, settingsSavedNotifier, profile, profile) 
        {
        }

        public PragueProfileSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, 
            IProfileProductEvents productEvents, Lazy<ISettingsSavedNotifier> settingsSavedNotifier, ProfileName profile, ProfileName enableProfile)
        {
            // No-op handlers let OnSettingsChanged and OnHasChangesChanged raise the events
            // without null checks.
            this.Changed = delegate(object sender, EventArgs args) { };
            this.HasChangesChanged = EmptyDelegate.For<EventHandler>();
            _trace = ComponentTracer.Get("Settings");

            Guard.ArgumentIsNotNull(taskManager, "taskManager");
            Guard.ArgumentIsNotNull(productEvents, "productEvents");
            Guard.ArgumentIsNotNull(settingsSavedNotifier, "settingsSavedNotifier");

            this.IsBulkApply = false;
            this.RevertSettingsOnChangedEvent = true;

            _taskManager = taskManager;
            _settingsSavedNotifier = settingsSavedNotifier;
            _profile = profile;
            _enableProfile = enableProfile;
            this.SettingsKind = settingsKind;
            _statistics = statistics;

            _isEnableProfileDifferent = _profile != _enableProfile;

            // All three product events go to one handler, which ignores profiles other than
            // _profile and _enableProfile.
            productEvents.ProfileModified += OnProfileChanged;
            productEvents.ProfileSettingsModified += OnProfileChanged;
            productEvents.ProfileStateChanged += OnProfileChanged;
            // The cache starts empty; nothing is read from the task manager until a property first
            // touches it.
            _cachedData = new Cache(this);

            _trace.TraceInformation($"Created prague profile settings for {profile}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
        }

        private readonly ComponentTracer _trace;

        /// <summary>
        /// Returns the bulk of settings, that is contained in the unchanged configuration
        /// </summary>
        /// <returns>Settings bulk</returns>
        public TSettings GetOriginalSettings()
        {
            // Reading OriginalValue loads the profile if needed; the deep copy keeps callers from
            // altering the snapshot used by HasChanges.
            return (TSettings)_cachedData.OriginalValue.settings.DeepCopyStruct();
        }

        public SettingsKind SettingsKind { get; }

        public bool IsDefault
        {
            // GetSettingsByLevel merges the Default level into a copy of the current settings, so
            // this is true when that merge leaves the settings unchanged.
            get { return GetSettingsByLevel(SettingsSecurityLevel.Default).Equals(GetSettings()); }
        }

        public bool RevertSettingsOnChangedEvent { get; set; }

        public virtual bool Enabled
        {
            get
            {
                _trace.TraceDebug($"Profile {_profile} return Enabled = {_cachedData.Enabled}");
                return _cachedData.Enabled;
            }
            set
            {
                // Setting the same value is a no-op: no event and no save.
                if (this.Enabled != value)
                {
                    _trace.TraceInformation($"Profile {_profile} has turned {(value ? "on" : "off")}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
                    _cachedData.Enabled = value;
                    this.OnHasChangesChanged();
                    // In bulk mode the change stays in the cache until ApplyChanges,
                    // ApplyChangesSync or a container save writes it.
                    if (!this.IsBulkApply)
                        this.ApplyChanges();
                }
            }
        }

        public SettingsSecurityLevel CurrentLevel
        {
            get
            {
                return (SettingsSecurityLevel) _cachedData.Value.level;
            }
            set
            {
                _trace.TraceInformation($"Profile SecurityLevel {_profile} has turned to {value}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
                // Routing through Apply makes a level change raise HasChangesChanged and, outside
                // bulk mode, save just like any other edit.
                Apply(() => _taskManager.ChangeSettingsLevel(_profile, _cachedData.Value, value));
            }
        }

        /// <summary>
        /// Common edit path: mutate the working Cfg first, then notify, then save unless
        /// IsBulkApply is set, so the saved value and HasChanges reflect the change.
        /// </summary>
        private void Apply(Action change)
        {
            change();
            OnHasChangesChanged();
            if (!IsBulkApply)
                ApplyChanges();
        }

        public event EventHandler Changed;

        public bool IsBulkApply { get; set; }

        public event EventHandler HasChangesChanged;

        /// <summary>
        /// Returns a deep copy each call, so editing the result does not touch the cache; store
        /// edits through Apply.
        /// </summary>
        public TSettings GetSettings() => (TSettings)(_cachedData.Value.settings.DeepCopyStruct());

        public TaskRunAs GetRunAs() => (TaskRunAs)_cachedData.Value.runas.DeepCopyStruct();

        public virtual TaskSchedule GetSchedule() => (TaskSchedule)(_cachedData.Value.schedule.DeepCopyStruct());

        public TaskSchedule GetOriginalSchedule() => (TaskSchedule)(_cachedData.OriginalValue.schedule.DeepCopyStruct());

        public virtual void Apply(TaskRunAs runAs)
        {
            Guard.ArgumentIsNotNull(runAs, "runAs");

            Apply(
                () =>
                    {
                        // Copies three fields into the existing run-as object instead of keeping
                        // the caller's object.
                        _cachedData.Value.runas.account = runAs.account;
                        _cachedData.Value.runas.enable = runAs.enable;
                        _cachedData.Value.runas.password = runAs.password;
                    });
        }

        public virtual void Apply(TaskSchedule schedule)
        {
            Guard.ArgumentIsNotNull(schedule, "schedule");

            Apply(
                () =>
                    {
                        // Unlike the run-as overload, the given schedule object replaces the
                        // cached one as a whole.
                        _cachedData.Value.schedule = schedule;
                    });
        }

        public void Apply(Func<TSettings, TSettings> getNewSettings, SettingsSecurityLevel? level = null)
        {
            Guard.ArgumentIsNotNull(getNewSettings, "getNewSettings");

            Apply(
                  () =>
                  {
                      // getNewSettings receives a deep copy, so it may mutate and return its
                      // argument without touching the cache before assignment.
                      _cachedData.Value.settings = getNewSettings(GetSettings());
                      // The level is written only when supplied; without it the stored level stays
                      // as it was.
                      if (level.HasValue)
                      { 
                          _cachedData.Value.level = (uint)level.Value;
                      }
                  });
        }

        public void ResetSettingsToDefault()
        {
            // Ignores the current settings and takes the reset-level settings, setting the level
            // to Default in the same Apply so only one save runs.
            Apply(s => GetResetLevelSettings(), SettingsSecurityLevel.Default);
        }

        public void SetGeneralCurrentSettingsLevel(SettingsSecurityLevel level)
        {
            CurrentLevel = level;
        }

        public TSettings GetSettingsByLevel(SettingsSecurityLevel level)
        {
            var settings = GetSettings();
            // The merge works on the copy from GetSettings; the cached settings are left as they
            // were.
            _taskManager.MergeSettingsWithLevel(_profile, level, settings);
            return settings;
        }

        public TSettings GetResetLevelSettings()
        {
            _trace.TraceInformation($"Get reset settings for {typeof(TSettings).FullName}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
            return _taskManager.GetResetLevelSettings<TSettings>(_profile);
        }

        /// <summary>
        /// Stays true while a container save is pending even if the cache compares equal, so the UI
        /// sees no clean state until the save completes.
        /// </summary>
        public bool HasChanges => SaveInProgress || HasChangesCore;

        public bool SaveInProgress
        {
            get => _saveInProgress;
            private set
            {
                // HasChangesChanged is raised only when the flag actually flips.
                if (_saveInProgress == value)
                    return;

                _saveInProgress = value;
                OnHasChangesChanged();
            }
        }

        private bool HasChangesCore => HasValueChanges || HasEnabledChanges;

        private bool HasValueChanges
        {
            get
            {
                var value = _cachedData.Value;
                var originalValue = _cachedData.OriginalValue;
                // Reading Value here loads the profile and takes its snapshot on first use, so the
                // first call compares equal.
                return !PragueSettingsHelper.Equals(originalValue, value, originalValue?.settings, value?.settings);
            }
        }

        private bool HasEnabledChanges
        {
            get
            {
                var enableProfileValue = _cachedData.EnableProfileValue;
                var originalEnableProfileValue = _cachedData.OriginalEnableProfileValue;
                // When both profile names match, EnableProfileValue is the same object as Value,
                // so an enabled toggle shows up here and in HasValueChanges, each against its own
                // snapshot.
                return !PragueSettingsHelper.Equals(originalEnableProfileValue, enableProfileValue,
                    originalEnableProfileValue?.settings, enableProfileValue?.settings);
            }
        }

        string ISettingsSource.Name => $"Prague profile: '{_profile}'";

        public void ApplyChangesSync() => ApplyChanges(isAsync: false);

        public void ApplyChanges() => ApplyChanges(isAsync: true);

        /// <summary>
        /// Writes the value profile first, then the enable profile. A failed write returns early
        /// without resetting the changed state; if nothing changed, it still resets state and
        /// raises Changed but sends no saved notification.
        /// </summary>
        private void ApplyChanges(bool isAsync)
        {
            var wasSuccess = false;
            if (NeedSaveValueProfileConfiguration)
            {
                var errorCode = isAsync ? _taskManager.SetProfileInfo(_profile, _cachedData.Value) : _taskManager.SetProfileInfoSync(_profile, _cachedData.Value);

                switch (errorCode)
                {
                    // A cancelled write always discards pending edits, even in bulk mode.
                    case PragueErrorCode.OperationCancelled:
                        _trace.TraceInformation($"Cancelled changes for settings {typeof(TSettings).FullName}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
                        RevertChanges();
                        return;
                    case PragueErrorCode.Ok:
                        _trace.TraceInformation($"Apply settings {typeof(TSettings).FullName} is {errorCode}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
                        wasSuccess = true;
                        break;
                    // Other errors keep the edits in bulk mode, so a later ApplyChanges can retry
                    // them.
                    default:
                        _trace.TraceInformation($"SetProfile ({_profile}) returns '{errorCode}'. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
                        if (!IsBulkApply)
                            RevertChanges();
                        return;
                }
            }

            if (NeedSaveEnableProfileConfiguration)
            {
                // This path uses the same mode as the value profile save, so ApplyChangesSync
                // writes the enable profile synchronously too.
                var errorCode = isAsync ? _taskManager.SetProfileInfo(_enableProfile, _cachedData.EnableProfileValue) : _taskManager.SetProfileInfoSync(_enableProfile, _cachedData.EnableProfileValue);
                switch (errorCode)
                {
                    case PragueErrorCode.OperationCancelled:
                        _trace.TraceInformation($"Cancelled enable settings {typeof(TSettings).FullName}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
                        RevertChanges();
                        return;
                    case PragueErrorCode.Ok:
                        _trace.TraceInformation($"Apply enable settings {typeof(TSettings).FullName} is {errorCode}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
                        wasSuccess = true;
                        break;
                    default:
                        _trace.TraceInformation($"SetProfile ({_profile}) returns '{errorCode}'. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
                        if (!IsBulkApply)
                            RevertChanges();
                        return;
                }
            }

            // Clearing the snapshots makes the next read snapshot the saved working copy, so
            // HasChanges turns false.
            ResetChangedState();
            this.OnSettingsChanged();

            // The saved notification is sent only if at least one profile write returned Ok.
            if (wasSuccess)
                NotifySettingsSavedIfNeeded();
        }

        public void RevertChanges()
        {
            _trace.TraceInformation($"Clear cache for settings of profile '{_profile}'. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
            // A fresh Cache drops all edits; the next read reloads both profiles from the task
            // manager.
            _cachedData = new Cache(this);
            ResetChangedState();
            this.OnSettingsChanged();
        }

        public bool CanChangeEnabledState()
        {
            // Reads the enable profile from the task manager on every call rather than from the
            // cache, so it reflects the current mandatory flag.
            return !GetValueByProfile(_enableProfile).IsMandatory("enabled");
        }

        private Cfg GetValueByProfile(ProfileName profile)
        {
            _trace.TraceInformation($"GetProfileInfo: {typeof(TSettings).FullName}. Profile: {profile}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
            return _taskManager.GetProfileInfo<Cfg>(profile);
        }

        /// <summary>
        /// Holds the working Cfg and a baseline snapshot for the value profile and for the enable
        /// profile, each loaded on first access.
        /// </summary>
        private sealed class Cache
        {
            private Cfg _value;
            private Cfg _enableProfileValue;
            private Cfg _originalValue;
            private Cfg _originalEnableProfileValue;

            private readonly PragueProfileSettings<TSettings> _parent;

            internal Cache(PragueProfileSettings<TSettings> parent)
            {
                _parent = parent;
            }

            public Cfg Value
            {
                get
                {
                    // The load runs once; CompareExchange stores a snapshot only while none
                    // exists, so the first read after loading or after Reset fixes the baseline.
                    // Example: edit settings, Reset, read Value again; the snapshot now equals the
                    // edited values and HasValueChanges is false.
                    var value = LazyInitializer.EnsureInitialized(ref _value, LoadValue);
                    Interlocked.CompareExchange(ref _originalValue, (Cfg)value.DeepCopyStruct(), null);
                    return value;
                }
            }

            public Cfg EnableProfileValue
            {
                get 
                {
                    var value = LazyInitializer.EnsureInitialized(ref _enableProfileValue, LoadEnableProfileValue);
                    Interlocked.CompareExchange(ref _originalEnableProfileValue, (Cfg)value.DeepCopyStruct(), null);
                    return value; 
                }
            }

            /// <summary>
            /// If no snapshot exists yet, reading Value creates one and the working object is
            /// returned, which at that moment equals the snapshot.
            /// </summary>
            public Cfg OriginalValue => _originalValue ?? this.Value;

            public Cfg OriginalEnableProfileValue => _originalEnableProfileValue ?? this.EnableProfileValue;
            
            /// <summary>
            /// The enabled flag always lives in the enable profile's Cfg, which is the value
            /// profile's Cfg when both names match.
            /// </summary>
            public bool Enabled
            {
                get { return this.EnableProfileValue.enabled; }
                set { this.EnableProfileValue.enabled = value; }
            }

            /// <summary>
            /// Only snapshots are cleared; working values stay, and the next Value or
            /// EnableProfileValue read takes new baselines.
            /// </summary>
            public void Reset()
            {
                Interlocked.Exchange(ref _originalValue, null);
                Interlocked.Exchange(ref _originalEnableProfileValue, null);
            }

            private Cfg LoadValue()
            {
                Cfg value;
                _parent._trace.TraceInformation($"Load cached value for settings {typeof(TSettings).FullName}");
                value = _parent.GetValueByProfile(_parent._profile);
                // A null profile from the task manager raises here instead of leaving the cache
                // empty.
                Guard.IsNotNull(value, "Profile can't be null");
                return value;
            }

            private Cfg LoadEnableProfileValue()
            {
                // With equal profile names the very same Cfg object is reused, so an edit through
                // either property changes both.
                var enableProfileValue = _parent._profile == _parent._enableProfile ? this.Value : _parent.GetValueByProfile(_parent._enableProfile);
                Guard.IsNotNull(enableProfileValue, "Enable profile can't be null");
                return enableProfileValue;
            }
        }

        private void OnSettingsChanged()
        {
            // Handlers run later on the UI thread, not before this method returns.
            Executers.InUiAsync(() => Changed(this, EventArgs.Empty));
        }

        private void OnHasChangesChanged()
        {
            Executers.InUiAsync(() => HasChangesChanged(this, EventArgs.Empty));
        }

        private void OnProfileChanged(object sender, PragueMessageArgs<ProfileBase> pragueMessageArgs)
        {
            var modifiedProfile = default(ProfileName);
            // Messages whose native name cannot be parsed are ignored.
            if (!ProfileNameConverter.TryParseNativeName(pragueMessageArgs.Message.name, out modifiedProfile))
                return;

            if (modifiedProfile != _profile && modifiedProfile != _enableProfile)
                return;

            _trace.TraceDebug($"Settings changed {typeof(TSettings).FullName}. PragueProfileSettingsProvider: ID={GetHashCode()}, IsBulkApply={IsBulkApply}.");
            // RevertSettingsOnChangedEvent starts true, so by default any outside change to either
            // profile drops pending edits; when it is false and edits are pending, they are kept
            // and only Changed is raised.
            if (this.RevertSettingsOnChangedEvent || !this.HasChanges)
            {
                this.RevertChanges();
            }
            else
            {
                _trace.TraceDebug($"Settings for {_profile} were not reverted on changed event");
                this.OnSettingsChanged();
            }
        }

        void ISettingsSource.SaveSettings(ISettingsContainer settingsContainer)
        {
            Guard.ArgumentIsNotNull(settingsContainer, "settingsContainer");

            // Kept true until OnSaveSettingsCompleted, so HasChanges stays true while the
            // container is saving.
            SaveInProgress = true;

            // Uses the same rules as ApplyChanges to decide which profiles go into the container.
            if (NeedSaveValueProfileConfiguration)
            {
                settingsContainer.AddProfile(ProfileNameConverter.NativeNameToString(_profile), _cachedData.Value);
                _trace.TraceInformation($"Added profile {_profile} to settings container");
            }

            if (NeedSaveEnableProfileConfiguration)
            {
                settingsContainer.AddProfile(ProfileNameConverter.NativeNameToString(_enableProfile), _cachedData.EnableProfileValue);
                _trace.TraceInformation($"Added profile {_enableProfile} to settings container cfg enabled = {_cachedData.EnableProfileValue.enabled}");
            }
        }

        void ISettingsSource.OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            SaveInProgress = false;

            _trace.TraceInformation($"Profile {_profile} save settings completed result = {saveResult}");
            // Results other than Success and Cancelled only clear SaveInProgress; the edits stay
            // pending.
            switch (saveResult)
            {
                case SaveSettingsResult.Success:
                    // Resetting before reporting statistics and notifying means both see a state
                    // with no pending changes.
                    ResetChangedState();

                    _statistics?.SettingsChanged(this);

                    NotifySettingsSavedIfNeeded(settingsContainer);

                    if (_statistics == null)
                    {
                        _trace.TraceInformation($"{"SettingsChanged"}" +
                                                $" statistics for {_profile} was not sent because {_statistics} is null");
                    }

                    break;
                case SaveSettingsResult.Cancelled:
                    RevertChanges();
                    break;
            }
        }

        private void ResetChangedState()
        {
            _trace.TraceInformation($"Profile {_profile}, Reset Changed State");
            _cachedData.Reset();
            this.OnHasChangesChanged();
        }

        private void NotifySettingsSavedIfNeeded(ISettingsContainer settingsContainer = null)
        {
            // A null container, as from ApplyChanges, always notifies; a container notifies unless
            // its suppress flag is true.
            if (settingsContainer?.SupressSettingsSavedNotification != true)
                _settingsSavedNotifier.Value.NotifySettingsSaved();
        }

        private bool NeedSaveValueProfileConfiguration => HasValueChanges;

        /// <summary>
        /// With one shared profile and both changed, the value save already wrote the same Cfg, so
        /// the second write is skipped; with distinct profiles both are written, and an
        /// enabled-only change is always written.
        /// </summary>
        private bool NeedSaveEnableProfileConfiguration => HasEnabledChanges && (!HasValueChanges || _isEnableProfileDifferent);
    }
}
