namespace NorveVia.Kes.UI.Services
{
    using System;
    using NorveVia.Kes.UI.Services.Updater;
    using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
    using NorveVia.UI.Common.Services.Schedule;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Platform.Services.Toasts;
    using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
    using ScheduleType = NorveVia.Kis.UI.Settings.ViewModel.Scanning.ScheduleType;

    /// <summary>
    /// Implements logic for balloon actions
    /// </summary>
    public sealed class KesBalloonActionsExecuter : IBalloonActionsExecuter
    {
        private ComponentTracer Tracer { get; } = ComponentTracer.Get("Balloon");

        private readonly KesUpdaterSettings _updaterSettings;
        private readonly ICompatibilityLayerSettings<AppSettings> _appSettings;

        public KesBalloonActionsExecuter(IKesSettingsManager settingsManager)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));

            _updaterSettings = settingsManager.KesUpdaterSettings;
            _appSettings = settingsManager.ApplicationSettings;
        }

        /// <summary>
        /// Enables AutoUpdate action for Balloon. Launches Update tasks by schedule
        /// </summary>
        public void EnableAutoUpdate()
        {
            Tracer.TraceInformation("Enabling AutoUpdate");

            // The schedule starts from the current updater settings, and only its type is changed
            // to hourly before it is committed.
            ScanTaskSchedule updaterSchedule = new ScanTaskSchedule(_updaterSettings);
            updaterSchedule.ScheduleType = ScheduleType.ByHour;
            _updaterSettings.Apply(updaterSchedule.GetTaskSchedule());
            _updaterSettings.ApplyChanges();
        }

        /// <summary>
        /// Determines if balloon action "Enable AutoRun" is allowed. Current action is forbidden if already enabled by policy and cannot be modified
        /// </summary>
        public bool IsAutoRunAllowed
        {
            get
            {
                bool isAppRunOptionMandatory = _appSettings.GetSettings().OperatingMode.RunAtSystemStartup.Mandatory;
                return !isAppRunOptionMandatory;
            }
        }

        /// <summary>
        /// Enables auto run action for Balloon.
        /// </summary>
        public void EnableAutoRun()
        {
            Tracer.TraceInformation("Enabling AutoRun");

            Apply(s =>
            {
                s.OperatingMode.RunAtSystemStartup.Value = true;
            });
        }

        /// <summary>
        /// Determines if balloon action "Enable self-defense" is allowed. Current action is forbidden if already enabled by policy and cannot be modified
        /// </summary>
        public bool IsSelfDefenseAllowed
        {
            get
            {
                bool isSdPolicyMandatory = _appSettings.GetSettings().SelfDefense.EnableSelfDefence.Mandatory;
                return !isSdPolicyMandatory;
            }
        }

        /// <summary>
        /// Enables self-defense action for Balloon
        /// </summary>
        public void EnableSelfDefense()
        {
            Tracer.TraceInformation("Enabling SelfDefense");

            Apply(s =>
            {
                s.SelfDefense.EnableSelfDefence.Value = true;
            });
        }

        /// <summary>
        /// Every change is followed by ApplyChanges so the balloon action takes effect at once.
        /// </summary>
        private void Apply(Action<AppSettings> apply)
        {
            _appSettings.Apply(apply);
            _appSettings.ApplyChanges();
        }
    }
}
