/*
 * Wraps one task manager profile, identified by its native name, as an observable task state. The
 * constructor reads the profile from the profile state cache to set the id, state, description,
 * group flag and last error. It then tracks changes through cache state notifications and product
 * profile-modified events, ignoring any other profile names. The derived flags (running, stopped,
 * can start, can stop, last run failed) are all read from ProfileState and LastError. Start and
 * Stop send run or stop requests through the task manager and record the converted result in
 * LastError; the new state arrives later through the cache event.
 */
using System;
using System.Diagnostics;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Extensions;

using NorveVia.UI.Core.Events;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Services.Scan
{
    public abstract class SystemIntegrityMonitorTaskBase
    {
        /// <summary>
        /// A profile whose origin equals this value marks the task as a group task through
        /// IsGroupTask.
        /// </summary>
        private const uint PolicyProfileOrigin = 4;

        private readonly ComponentTracer _tracer;
        private readonly ITaskManager _taskManager;
        private readonly ProfileStateCache _profileStateCache;
        private readonly ProductEvents _productEvents;

        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action StateChanged = () => { };
        public event Action<ProfileState> ProfileStateChanged = (ProfileState s) => { };
        public event Action Modified = () => { };

        public SystemIntegrityMonitorTaskBase(string currentProfileNativeName, ScanTaskType scanTaskType, ITaskManager taskManager, ProfileStateCache profileStateCache, ProductEvents productEvents)
        {
            // The tracer must be set before InitProfile, because UpdateProfile writes trace
            // messages.
            _tracer = ComponentTracer.Get("SystemIntegrityMonitor", this, false);
            _taskManager = Guard.EnsureArgumentIsNotNull<ITaskManager>(taskManager, (string) null, nameof (taskManager));
            _profileStateCache = Guard.EnsureArgumentIsNotNull<ProfileStateCache>(profileStateCache, (string) null, nameof (profileStateCache));
            _productEvents = Guard.EnsureArgumentIsNotNull<ProductEvents>(productEvents, (string) null, nameof (productEvents));
            ScanTaskType = scanTaskType;
            // The subscriptions come before InitProfile, so a change raised while the profile is
            // being read is still handled. Both handlers filter on CurrentProfileNativeName.
            _profileStateCache.ProfileStateChanged += new DataEventHandler<ProfileBase>(OnProfileStateChanged);
            _productEvents.ProfileModified += OnProfileModified;
            // No outside handlers can be attached yet, so a state change found here raises only
            // the default empty StateChanged handler.
            InitProfile(currentProfileNativeName);
        }

        public ProfileName ProfileName { get; private set; }
        public string CurrentProfileNativeName { get; private set; }
        public string TaskDescription { get; private set; }
        public uint TaskId { get; private set; }
        public bool IsGroupTask { get; private set; }
        public ScanTaskType ScanTaskType { get; private set; }

        public bool IsRunning => this.ProfileState.IsRunning();

        public bool IsStopped => this.ProfileState == ProfileState.Stopped;

        public bool IsCompleted => this.ProfileState == ProfileState.Completed;

        public bool IsFailed => this.ProfileState == ProfileState.Failed;

        /// <summary>
        /// A task can be started from any idle or finished state, including Paused and Unknown; any
        /// other state returns false.
        /// </summary>
        public bool CanStart
        {
            get
            {
                switch (this.ProfileState)
                {
                    case ProfileState.Unknown:
                    case ProfileState.Paused:
                    case ProfileState.Stopped:
                    case ProfileState.Completed:
                    case ProfileState.Failed:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Stop is offered only while the task is running or moving between pause and resume.
        /// </summary>
        public bool CanStop
        {
            get
            {
                switch (this.ProfileState)
                {
                    case ProfileState.Running:
                    case ProfileState.Pausing:
                    case ProfileState.Resuming:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public ProfileState ProfileState { get; private set; }

        public SystemError LastError { get; private set; }

        /// <summary>
        /// True only when the task is not running and LastError is neither Ok nor Prohibited. For
        /// example, a stopped task with UndefinedError counts as failed, while Prohibited or any
        /// error during a run does not.
        /// </summary>
        public bool IsLastTaskFailed
        {
            get
            {
                if (!this.IsRunning)
                {
                    SystemError lastError = this.LastError;
                    if (lastError != SystemError.Ok)
                        return lastError != SystemError.Prohibited;
                }
                return false;
            }
        }

        /// <summary>
        /// ProfileState is reset to Unknown so the next cache update is seen as a change and raises
        /// StateChanged, even if the reported state matches the state before the run, such as
        /// Completed again.
        /// </summary>
        public PragueErrorCode Start()
        {
            this._tracer.TraceInformation($"Starting a task '{this.GetType()}'");
            this.ProfileState = ProfileState.Unknown;
            return this.RequestStateChange(TaskRequestState.Run);
        }

        public PragueErrorCode Stop()
        {
            this._tracer.TraceInformation($"Stopping a task '{this.GetType()}'");
            return this.RequestStateChange(TaskRequestState.Stop);
        }

        /// <summary>
        /// TaskId is taken from the cached profile here. Afterwards UpdateProfile changes it only
        /// when a Starting state arrives.
        /// </summary>
        private void InitProfile(string currentProfileNativeName)
        {
            this.CurrentProfileNativeName = currentProfileNativeName;
            this.ProfileName = ProfileNameConverter.ParseNativeName(this.CurrentProfileNativeName);
            Profile profile = this._profileStateCache.GetProfile(this.ProfileName, this.CurrentProfileNativeName);
            this.TaskId = profile.id;
            this.UpdateProfile((ProfileBase) profile);
        }

        public bool IsAllowedByPolicy(TaskControl taskControlSettings) => taskControlSettings.IsTaskAllowedByPolicy(this.IsGroupTask);

        /// <summary>
        /// The previous state is kept so StateChanged fires only on a real transition, while
        /// description, group flag and last error are refreshed on every call.
        /// </summary>
        private void UpdateProfile(ProfileBase profileBase)
        {
            ProfileState profileState = this.ProfileState;
            this.ProfileState = (ProfileState) profileBase.state;
            this.IsGroupTask = profileBase.origin == PolicyProfileOrigin;
            this.TaskDescription = profileBase.description;
            // In any other state TaskId keeps the value from InitProfile or from the last Starting
            // update.
            if (this.ProfileState == ProfileState.Starting)
                this.TaskId = profileBase.id;
            SystemError lastError;
            this._tracer.TraceInformation($"Sim task '{this.CurrentProfileNativeName}' updated:\n\tTaskDescription = {this.TaskDescription}\n\tIsGroupTask = {this.IsGroupTask}");
            // LastError takes the converted value, or UndefinedError when the converter does not
            // recognise the code.
            this.LastError = !SystemErrorConverter.TryConvert(profileBase.lastErr, out lastError) ? SystemError.UndefinedError : lastError;
            if (this.LastError != SystemError.Ok)
                this._tracer.TraceWarning($"Task '{this.CurrentProfileNativeName}' last error: {profileBase.lastErr:X}");
            if (profileState == this.ProfileState)
                return;
            this.OnStateChanged();
            this._tracer.TraceInformation($"Task '{this.CurrentProfileNativeName}' id '{this.TaskId}' state changed: {profileState} -> {this.ProfileState}");
        }

        /// <summary>
        /// The boolean result of TrySetProfileState is not checked; only the out error code is
        /// used. It is returned to the caller and converted into LastError, which holds the request
        /// outcome until the next profile update replaces it with the profile's own last error.
        /// </summary>
        private PragueErrorCode RequestStateChange(TaskRequestState state)
        {
            PragueErrorCode error;
            this._taskManager.TrySetProfileState(this.CurrentProfileNativeName, state, DelayFlags.None, out error);
            Trace.TraceInformation($"Request task '{this.CurrentProfileNativeName}' state change to {state}: {(int) error:X}");
            SystemError lastError;
            this.LastError = !SystemErrorConverter.TryConvert((uint) error, out lastError) ? SystemError.UndefinedError : lastError;
            return error;
        }

        private void OnStateChanged()
        {
            this.StateChanged();
        }

        /// <summary>
        /// UpdateProfile runs before ProfileStateChanged fires, so handlers see refreshed
        /// properties. StateChanged fires only on a transition, but ProfileStateChanged fires on
        /// every notification for this profile.
        /// </summary>
        private void OnProfileStateChanged(object sender, DataEventArgs<ProfileBase> args)
        {
            ProfileBase profile = args.Value;
            if (profile.name != this.CurrentProfileNativeName)
                return;
            uint state = profile.state;
            ProfileState profileState = (ProfileState) state;
            Trace.TraceInformation($"SimTaskBase: Profile '${profile.name}' state changed, new state is '{profileState} ({state}/0x{state:X8})'");
            this.UpdateProfile(profile);
            this.ProfileStateChanged(profileState);
        }

        /// <summary>
        /// A modification updates only the description; the state, id and error are left unchanged,
        /// and Modified is raised afterwards.
        /// </summary>
        private void OnProfileModified(object sender, PragueMessageArgs<ProfileBase> e)
        {
            ProfileBase profile = e.Message;
            if (profile.name != this.CurrentProfileNativeName)
                return;
            this.TaskDescription = profile.description;
            Trace.TraceInformation($"Profile Modified for sim task {this.CurrentProfileNativeName}:\n\tTaskDescription = {this.TaskDescription}");
            this.Modified();
        }
    }
}
