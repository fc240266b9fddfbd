/*
 * Wraps the configuration of one native on-demand task for UI code. The constructor reads the
 * task's current settings and credentials into a cached config and subscribes to that task's
 * settings-change events. Default values are read lazily on first need. Changes go back through
 * the task manager as partial configs whose Options bitmask says which parts to set. Each
 * settings-change event replaces the cached settings and raises Changed. TSettings fixes the
 * concrete settings struct that derived classes expose.
 */
namespace NorveVia.UI.Platform.Services.Settings
{
    using System;

    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
    using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
    using NorveVia.UI.Framework.Guards;

    public abstract class EkaOndemandTaskSettingsBase<TSettings> where TSettings : EkaStruct
    {
        /// <summary>
        /// Starts with an empty delegate, so Notify can invoke it without a null check.
        /// </summary>
        public event EventHandler Changed = delegate { };

        /// <summary>
        /// Serializes access to _cfg.Settings among GetSettings, Apply(TSettings) and the
        /// change-event handler.
        /// </summary>
        private readonly object _cfgSettingsLocker = new object();
        private readonly IOnDemandTaskManager _demandTaskManager;
        private readonly OnDemandTaskConfig _cfg;
        private readonly Lazy<OnDemandTaskConfig> _defaultCfg;
        private readonly string _taskName;
        private readonly IOnDemandTaskConfigEventsSubscription _demandConfigSubscription;
        
        private readonly OnDemandTaskConfigEvents _subscription;

        protected EkaOndemandTaskSettingsBase(IOnDemandTaskManager demandTaskManager, IOnDemandTaskConfigEventsSubscription demandConfigSubscription, string taskName)
        {
            Guard.ArgumentIsNotNull(demandTaskManager);
            Guard.ArgumentIsNotNull(demandConfigSubscription);
            _taskName = taskName;
            _demandTaskManager = demandTaskManager;
            _demandConfigSubscription = demandConfigSubscription;

            var cfg = new OnDemandTaskConfigOptional
            {
                Options = (uint)(Options.Credentials | Options.Settings),
            };

            // The combined flags (value 5) ask the manager to fill both credentials and settings
            // into cfg.
            _demandTaskManager.GetTaskConfig(_taskName, ref cfg);
            _cfg = InitializeConfiguration(cfg);

            // The lambda reuses the captured cfg local, so GetDefaultTaskConfig overwrites it.
            // InitializeConfiguration then copies the result into a separate object, so the
            // defaults never share an object with _cfg.
            _defaultCfg = new Lazy<OnDemandTaskConfig>(() =>
            {
                _demandTaskManager.GetDefaultTaskConfig(_taskName, ref cfg);
                return InitializeConfiguration(cfg);
            });

            _subscription = _demandConfigSubscription.SubscribeOnTaskEvents(_taskName);
            // Only the new config is forwarded. The task descriptor and principal id are ignored.
            _subscription.OnTaskSettingsChangedEvent += (taskDescriptor, onDemandTaskConfig, principalId) => this.OnDemandTaskChanged(onDemandTaskConfig);
        }

        public virtual TSettings GetSettings()
        {
            lock (_cfgSettingsLocker)
            {
                return GetSettings(_cfg);
            }
        }

        public virtual TSettings GetDefaultSettings()
        {
            return GetSettings(_defaultCfg.Value);
        }

        public virtual void Apply(TSettings settings)
        {
            OnDemandTaskConfigOptional cfg;

            lock (_cfgSettingsLocker)
            {
                _cfg.Settings.SetSettings(settings);
                _cfg.Settings.Level = uint.MaxValue;

                // Only the Settings flag is set, so this request leaves credentials out.
                cfg = new OnDemandTaskConfigOptional
                {
                    Settings = _cfg.Settings,
                    Options = (uint)Options.Settings,
                };
            }

            // The call happens after the lock is released, using the snapshot built inside it.
            _demandTaskManager.SetTaskConfig(_taskName, cfg);
        }

        public Credentials GetRunAs()
        {
            return _cfg.Credentials;
        }

        public Credentials GetDefaultRunAs()
        {
            return _defaultCfg.Value.Credentials;
        }

        public bool IsDefault()
        {
            // The first call loads the defaults if nothing has loaded them yet. The result is true
            // only when both credentials and settings equal their defaults.
            var result = GetRunAs().Equals(GetDefaultRunAs());

            result &= GetSettings().Equals(GetDefaultSettings());

            return result;
        }

        /// <summary>
        /// _cfg is not changed here. Its settings change only when the subscription event arrives,
        /// and its credentials are not changed at all.
        /// </summary>
        public void ResetSettings()
        {
            var cfg = new OnDemandTaskConfigOptional
            {
                Credentials = _defaultCfg.Value.Credentials,
                Settings = _defaultCfg.Value.Settings,
                Options = (uint)(Options.Credentials | Options.Settings),
            };

            _demandTaskManager.SetTaskConfig(_taskName, cfg);
        }

        public void Apply(Credentials credentials)
        {
            // The cache is updated before the call, so GetRunAs already returns the new value.
            _cfg.Credentials = credentials;
            _demandTaskManager.SetTaskConfig(_taskName, new OnDemandTaskConfigOptional
            {
                Credentials = credentials,
                Options = (uint)Options.Credentials,
            });
        }

        protected void Notify()
        {
            Changed(this, EventArgs.Empty);
        }

        private void OnDemandTaskChanged(OnDemandTaskConfig cfg)
        {
            lock (_cfgSettingsLocker)
            {
                _cfg.Settings = cfg.Settings;
            }
            Notify();
        }

        private static OnDemandTaskConfig InitializeConfiguration(OnDemandTaskConfig config)
        {
            Guard.ArgumentIsNotNull(config);
            var newCfg = new OnDemandTaskConfig
            {
                Settings = config.Settings,
                Credentials = config.Credentials,
            };

            return newCfg;
        }

        private TSettings GetSettings(OnDemandTaskConfig config)
        {
            Guard.ArgumentIsNotNull(config);

            EkaStruct settings;
            // The asserted result must be true. The cast then needs the stored struct to actually
            // be a TSettings.
            var hasSettings = config.Settings.TryGetSettingsCopy(out settings);
            Guard.Assert(hasSettings, nameof(hasSettings));

            return (TSettings)settings;
        }

        /// <summary>
        /// Values are OR-ed into the uint Options field of OnDemandTaskConfigOptional.
        /// </summary>
        [Flags]
        private enum Options
        {
            Settings = 1,
            Credentials = 4,
        }
    }
}
