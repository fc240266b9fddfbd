/*
 * Represents the AVZ scan task of one named profile and delegates almost all of its work to a
 * ProfileAvzHelper created in the constructor. Settings, run-as data, the schedule and statistics
 * are read from the helper on every access. ApplySettings edits a deep copy of the configuration
 * and hands it back to the helper. The helper's events are re-raised here, and all except profile
 * deletion also raise Changed unless the profile is already deleted. When the profile is deleted,
 * the task raises ProfileDeleted and then disposes itself.
 */
using System;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models.Schedule;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models.Tasks
{
    public sealed class AvzTask : IDisposable
    {
        private readonly ProfileAvzHelper _profileHelper;
        private readonly ITaskManager _taskManager;

        private readonly ComponentTracer _tracer;

        public AvzTask(string profileName, ITaskManager taskManager, IProfileProductEvents productEvents, IdleStateProvider idleStateProvider)
        {
            _tracer = ComponentTracer.Get("PrivacyProtection", ToString());
            _tracer.TraceMethodStart($"AvzTask created {nameof(profileName)}=[{profileName}]");
            ProfileName = Guard.EnsureArgumentIsNotNullOrEmpty(profileName,
                $"{nameof(profileName)} must not be null or empty", nameof(profileName));
            _taskManager = Guard.EnsureArgumentIsNotNull(taskManager);
            Guard.ArgumentIsNotNull(productEvents);
            Guard.ArgumentIsNotNull(idleStateProvider);
            // The helper is created only after every argument has passed its guard. The four
            // handlers attached here are detached again in Dispose.
            _profileHelper = new ProfileAvzHelper(_taskManager, productEvents, ProfileName, _tracer, idleStateProvider);
            _profileHelper.ProfileStateChanged += OnProfileStateChanged;
            _profileHelper.StatisticsChanged += OnStatisticsChanged;
            _profileHelper.SettingsModified += OnSettingsModified;
            _profileHelper.ProfileDeleted += OnProfileDeleted;
            _tracer.TraceMethodFinish($"AvzTask created {nameof(profileName)}=[{profileName}]");
        }
        
        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event Action<string, ProfileState, ProfileState> ProfileStateChanged = delegate {};

        public event EventHandler StatisticsChanged = delegate {};

        public event EventHandler ProfileDeleted = delegate {};

        public event EventHandler Changed = delegate {};

        /// <summary>
        /// Also called from OnProfileDeleted, so after a deletion the helper's events no longer
        /// reach this task.
        /// </summary>
        public void Dispose()
        {
            _profileHelper.ProfileStateChanged -= OnProfileStateChanged;
            _profileHelper.StatisticsChanged -= OnStatisticsChanged;
            _profileHelper.SettingsModified -= OnSettingsModified;
            _profileHelper.ProfileDeleted -= OnProfileDeleted;
            _profileHelper.Dispose();
        }

        public string ProfileName { get; }

        /// <summary>
        /// A profile that is still being deleted already counts as deleted.
        /// </summary>
        public bool IsProfileDeleted => _profileHelper.IsProfileDeleted || _profileHelper.IsProfileDeleting;

        /// <summary>
        /// Like the properties below, this fetches a fresh configuration from the helper on each
        /// read.
        /// </summary>
        public string UserName => GetSettings().runas.account;

        public ProfileState State => _profileHelper.State;

        public AVZScanSettings Settings => (AVZScanSettings) GetSettings().settings;

        public TaskRunAs TaskRunAs => GetSettings().runas;

        public uint StartTime => Statistics.StartTime;
        
        /// <summary>
        /// Each call returns a new schedule object built from the schedule in the current settings.
        /// </summary>
        public AvzTaskSchedule GetTaskSchedule()
            => new(GetSettings().schedule);

        public AVZScanStatistics Statistics => _profileHelper.Statistics;

        /// <summary>
        /// The modifier receives a deep copy, so the live configuration is untouched until the
        /// helper accepts it. The edited scan settings are written back into the copy before it is
        /// applied. On failure the method returns false without running additionalAction or raising
        /// Changed.
        /// </summary>
        public bool ApplySettings(Action<Cfg, AVZScanSettings> settingsModifier, Action additionalAction = null)
        {
            _tracer.TraceMethodInfo("Trying to apply the task settings");
            var config = (Cfg) GetSettings().DeepCopyStruct();
            var scanSettings = (AVZScanSettings) config.settings;
            settingsModifier(config, scanSettings);
            config.settings = scanSettings;
            var success = ApplySettings(config);
            _tracer.TraceMethodInfo($"Applying of the task settings {(success ? "was completed successfully" : "failed with an error")}");
            if (!success) return success;
            additionalAction?.Invoke();
            OnChanged();
            return success;
        }

        public AvzTaskError GetLastRunError()
        {
            // Only Ok and LogonFailed have their own values; every other code becomes Unknown.
            return _profileHelper.LastError switch
            {
                PragueErrorCode.Ok => AvzTaskError.Ok,
                PragueErrorCode.LogonFailed => AvzTaskError.LogonFailure,
                _ => AvzTaskError.Unknown,
            };
        }

        public override string ToString() => $"{nameof(AvzTask)}({ProfileName})#{GetHashCode()}";

        private bool ApplySettings(Cfg cfg)
        {
            Guard.ArgumentIsNotNull(cfg, label: nameof(cfg));
            var attribs = _profileHelper.ApplySettings(cfg);
            // IncompleteResult is treated as success in the same way as Ok.
            return attribs == PragueErrorCode.Ok || attribs == PragueErrorCode.IncompleteResult;
        }

        private void OnChanged()
            => Changed(this, EventArgs.Empty);
        /// <summary>
        /// Statistics changes are always passed on, but Changed is suppressed once the profile is
        /// deleted.
        /// </summary>
        private void OnStatisticsChanged(object sender, EventArgs args)
        {
            StatisticsChanged(this, args);
            if (!_profileHelper.IsProfileDeleted)
            {
                OnChanged();
            }
        }

        private void OnProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState)
        {
            ProfileStateChanged(profileName, oldState, newState);
            if (!_profileHelper.IsProfileDeleted)
            {
                OnChanged();
            }
        }

        /// <summary>
        /// A settings change reported by the helper is surfaced only through Changed.
        /// </summary>
        private void OnSettingsModified(object sender, EventArgs e)
        {
            if (!_profileHelper.IsProfileDeleted)
            {
                OnChanged();
            }
        }

        private void OnProfileDeleted(object sender, EventArgs args)
        {
            // Subscribers are told about the deletion before Dispose detaches this task from the
            // helper.
            ProfileDeleted(this, args);
            _tracer.TraceMethodInfo($"AVZ task with profile {ProfileName} deleted");
            Dispose();
        }

        private Cfg GetSettings()
            => _profileHelper.GetSettings();
    }
}
