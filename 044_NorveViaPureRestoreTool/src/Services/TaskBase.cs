/*
 * Wraps one native task-manager profile, named at construction, as an observable task object for
 * derived classes. A ProfileHelper built in the constructor owns the profile's state, statistics
 * and settings. The properties here read through it, turning state codes and native times into
 * flags, local DateTimes and an elapsed span. Commands such as Start, Stop and ApplySettings go
 * straight to the helper. Helper events are re-raised to this class's subscribers and, unless the
 * profile is deleted, also trigger the derived class's OnTaskChanged.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Pure.RestoreTool.Services
{
    /// <summary>
    /// Base task class
    /// </summary>
    public abstract class TaskBase
    {
        private readonly ProfileHelper _profileHelper;
        private readonly ITaskManager _taskManager2;
        protected ComponentTracer Tracer { get; }

        protected TaskBase(ITaskManager taskManager, IProfileProductEvents productEvents,
            IdleStateProvider idleStateProvider, string profileName)
        {
            Guard.ArgumentIsNotNull(productEvents, null, nameof(productEvents));
            Guard.ArgumentIsNotNull(idleStateProvider, null, nameof(idleStateProvider));
            _taskManager2 = Guard.EnsureArgumentIsNotNull(taskManager, null, nameof(taskManager));

            // ProfileName and BaseProfile must be set first, because the tracer choice and the
            // ProfileHelper below both use them.
            ProfileName = Guard.EnsureArgumentIsNotNullOrEmpty(profileName, "profileName must not be null or empty", nameof(profileName));
            BaseProfile = ProfileNameConverter.ParseNativeName(profileName);
            // Only a profile that parses to Backup traces under the Backup component; every other
            // profile traces under Restore.
            Tracer = ComponentTracer.Get(BaseProfile == NorveVia.Platform.NativeInterop.ProfileName.Backup
                ? TraceComponents.Backup
                : TraceComponents.Restore);
            _profileHelper = new ProfileHelper(_taskManager2, productEvents, ProfileName, Tracer, idleStateProvider);
            // The helper's events are wired once here, for the lifetime of this object, to the
            // private forwarding handlers at the end of the class.
            _profileHelper.ProfileStateChanged += OnProfileProfileStateChanged;
            _profileHelper.StatisticsChanged += OnStatisticsChanged;
            _profileHelper.SettingsModified += OnSettingsModified;
        }

        public string ProfileName { get; }
        protected ProfileName BaseProfile { get;  }

        #region changing properties
        /// <summary>
        /// Initialized with empty delegates so the handlers can raise them without a null check
        /// when nobody has subscribed.
        /// </summary>
        public event Action<string, ProfileState, ProfileState> ProfileStateChanged = delegate { };
        public event EventHandler StatisticsChanged = delegate { };

        public ProfileState State => _profileHelper.State;

        public bool IsProfileDeleted => _profileHelper.IsProfileDeleted;

        public double Completion => Statistics.Completion;

        /// <summary>
        /// Launched means running, not in the Stopping state and not paused.
        /// </summary>
        public bool IsLaunched => IsActive && !IsPaused;
        public bool IsRunning => State.IsRunning();
        public bool IsActive => IsRunning && !IsStopping;
        public bool IsStopping => State == ProfileState.Stopping;

        /// <summary>
        /// A task counts as never run when the native statistics hold no valid start time.
        /// </summary>
        public bool IsNeverRun => !DateTimeConverter.IsValidTime(Statistics.StartTime);

        public bool IsCompleted => State == ProfileState.Completed;
        public bool IsPaused => State == ProfileState.Paused;
        public bool IsInterrupted => State == ProfileState.Stopped;
        public bool IsFailed => State == ProfileState.Failed;
        public bool IsFinished => State.IsFinished();

        public DateTime StartTime => DateTimeConverter.DateTimeFrom(Statistics.StartTime).ToLocalTimeSafe();
        public bool HasLastStopTime => DateTimeConverter.IsValidTime(Statistics.FinishTime);
        public DateTime LastStopTime
        {
            get
            {
                // Callers must check HasLastStopTime first; the getter asserts a valid finish time
                // before converting it.
                Guard.Assert(HasLastStopTime, nameof(HasLastStopTime), nameof(HasLastStopTime));
                return DateTimeConverter.DateTimeFrom(Statistics.FinishTime).ToLocalTimeSafe();
            }
        }

        /// <summary>
        /// Returns error of last task run
        /// </summary>
        public ResultCode LastRunTaskResult
        {
            // Reinterprets the helper's last native error as a ResultCode through an int cast.
            get { return (ResultCode)(int)_profileHelper.LastError; }
        }

        public TimeSpan ElapsedTime
        {
            get
            {
                // Zero is returned when there is no valid start time, or when the task is not
                // running and has no valid finish time.
                var elapsedTime = TimeSpan.Zero;
                if (DateTimeConverter.IsValidTime(Statistics.StartTime))
                {
                    // Example: a task that is no longer running, started at 10:00 and finished at
                    // 10:20, gives 20 minutes; a running task measures from its start up to the
                    // current local time.
                    if (IsRunning)
                        elapsedTime = DateTime.Now.TruncateMilliseconds() - StartTime;
                    else if (HasLastStopTime)
                        elapsedTime = LastStopTime - StartTime;
                }
                return elapsedTime;
            }
        }

        public BackupStatistics Statistics => _profileHelper.Statistics;
        public BackupStatistics GetStatistics() => _profileHelper.GetStatistics();

        /// <summary>
        /// Returns session id for current profile session
        /// </summary>
        public uint GetCurrentSessionId()
        {
            ProfileBase profileBase;
            ProfileErrorResult error;
            // Only the id of the returned profile info is used; the error output is not read.
            _taskManager2.TryGetProfileInfo(BaseProfile, ProfileName, out profileBase, out error);
            return profileBase.id;
        }
        #endregion

        #region changing, command methods
        public abstract string BackupId { get; }

        public void Start() => _profileHelper.Start();
        public void Stop() => _profileHelper.Stop();
        public void Pause() => _profileHelper.Pause();
        public void Resume() => _profileHelper.Resume();
        public void DeleteTask() => _profileHelper.DeleteProfile();

        protected bool ApplySettings(Cfg cfg)
        {
            Guard.ArgumentIsNotNull(cfg, null, nameof(cfg));
            var error = _profileHelper.ApplySettings(cfg);
            // TaskForceStarted also counts as success, so true means Ok or a forced start, and any
            // other code gives false.
            return error == PragueErrorCode.Ok || error == PragueErrorCode.TaskForceStarted;
        }

        protected Cfg GetSettings()
        {
            return _profileHelper.GetSettings();
        }
        #endregion

        protected abstract void OnTaskChanged();

        /// <summary>
        /// Subscribers are notified even for a deleted profile; only the derived class's refresh is
        /// skipped.
        /// </summary>
        private void OnStatisticsChanged(object sender, EventArgs args)
        {
            StatisticsChanged(this, args);
            if (_profileHelper.IsProfileDeleted)
                return;
            OnTaskChanged();
        }

        private void OnProfileProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState)
        {
            ProfileStateChanged(profileName, oldState, newState);
            if (_profileHelper.IsProfileDeleted)
                return;
            OnTaskChanged();
        }

        /// <summary>
        /// Settings changes have no public event of their own and only refresh the derived class
        /// when the profile still exists.
        /// </summary>
        private void OnSettingsModified(object sender, EventArgs e)
        {
            if (_profileHelper.IsProfileDeleted)
                return;
            OnTaskChanged();
        }
    }
}
