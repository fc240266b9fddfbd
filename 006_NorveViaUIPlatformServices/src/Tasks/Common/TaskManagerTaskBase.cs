/*
 * Tracks one task profile's current task session, exposes start, pause, resume and stop requests
 * for it, and hands out statistic wrappers scoped to that session. The constructor subscribes to
 * the profile's state events and then tries to open a session. OnSessionChanged is the one place
 * that swaps the session, its id and the cached state, and it drops the statistic wrappers. State
 * events carrying the current session id update TaskState, while events with any other id are
 * adopted as a session switch. Starting reuses a never-run session or opens a new one when none
 * exists or the current one is finished.
 */
using System;
using System.Collections.Concurrent;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Common;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using RequestInformation = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestInformation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Common
{
    /// <summary>
    /// Derived classes pick the session creation disposition and may override the Can* rules, which
    /// gate every request method below.
    /// </summary>
    public abstract class TaskManagerTaskBase : ITaskManagerTask
    {
        protected readonly ComponentTracer Tracer = ComponentTracer.Get("TM2Task");
        /// <summary>
        /// This one shared initiator goes with every state-change request and into every
        /// RequestInformation built here.
        /// </summary>
        protected static RequestInitiator RequestInitiator { get; } = new RequestInitiator { InitiatorType = 1u };

        private readonly string _taskProfileName;
        private readonly ITaskProfile _taskProfile;
        private readonly StatisticWrapperFactory _statisticWrapperFactory;
        private ITaskSession _taskSession;
        private uint _sessionId;
        private TaskState _taskState;

        private readonly TaskStateEvents _taskStateEvents;

        /// <summary>
        /// Holds one wrapper per native statistic type for the current session only;
        /// OnSessionChanged empties it so later callers get wrappers bound to the new session.
        /// </summary>
        private readonly ConcurrentDictionary<Type, IStatisticUpdater> _statisticWrappers = new ConcurrentDictionary<Type, IStatisticUpdater>();

        protected TaskManagerTaskBase(ITaskProfile taskProfile, StatisticWrapperFactory statisticWrapperFactory, ITaskStateEventsSubscription taskStateEventsSubscription, ITaskProfile.SessionCreationDisposition sessionCreationDisposition)
        {
            Guard.ArgumentIsNotNull(taskProfile);
            Guard.ArgumentIsNotNull(statisticWrapperFactory);
            Guard.ArgumentIsNotNull(taskStateEventsSubscription);

            _taskProfile = taskProfile;
            _taskProfileName = taskProfile.GetDescriptor().TaskName;
            _statisticWrapperFactory = statisticWrapperFactory;
            // The subscription is made before the session exists, so an event that arrives before
            // _sessionId is set will not match it and is handled as a session change.
            _taskStateEvents = taskStateEventsSubscription.SubscribeOnTaskEvents(_taskProfileName);
            SubscribeOnTaskStateChangedEvent(_taskStateEvents);

            // A failed creation is only traced, leaving the session null; IsStartAllowed creates
            // one later.
            TryCreateTaskSession(sessionCreationDisposition);
        }

        public event EventHandler<TaskStateChangedEventArgs> StateChanged;
        public event Action SessionChanged;

        public TaskState TaskState
        {
            get => _taskState;
            private set
            {
                Guard.ArgumentIsNotNull(value);
                // Equality suppresses repeated notifications for an unchanged state; the event
                // args carry the session id current at the moment of assignment.
                if (!value.Equals(_taskState))
                {
                    _taskState = value;
                    StateChanged?.Invoke(this, new TaskStateChangedEventArgs(value, _sessionId));
                }
            }
        }

        public ITaskSession TaskSession => _taskSession;

        public bool IsRunning => TaskState.IsRunning();
        public bool IsPaused => TaskState.IsPaused();
        public bool IsStopping => TaskState.IsStopping();
        public bool IsFinished => TaskState.IsFinished();
        public bool IsCompleted => TaskState.IsCompleted();
        public bool IsStopped => TaskState.IsStopped();
        public bool IsFailed => TaskState.IsFailed();

        public virtual bool CanStart => TaskState.IsNeverRun();
        /// <summary>
        /// Stopping is offered for any state other than completed.
        /// </summary>
        public virtual bool CanStop => !TaskState.IsCompleted();
        public virtual bool CanPause => IsRunning;
        public virtual bool CanResume => IsPaused;

        /// <summary>
        /// Builds a fresh request record stamped with local time on every call.
        /// </summary>
        public static RequestInformation RequestInformation()
        {
            var setRequestInformation = new RequestInformation();
            setRequestInformation.Initiator = RequestInitiator;
            setRequestInformation.IssuedTime = DateTime.Now;

            return setRequestInformation;
        }

        protected uint SessionId => _sessionId;

        /// <summary>
        /// Pause, resume and stop share one pattern: check the Can* rule, fire the request on the
        /// current session and return true, meaning only that the request was sent; the outcome
        /// arrives later through the state event.
        /// </summary>
        public bool PauseAsync()
        {
            if (!CanPause)
            {
                Tracer.TraceError($"Can't pause task for {_taskProfileName}. State is {TaskState.ToTrace()}");
                return false;
            }
            _taskSession.PauseTaskAsync(RequestInitiator, new StateChangeRequestCompletionCallback("PauseAsync"));
            Tracer.TraceInformation($"Pause task for {_taskProfileName} is called");

            return true;
        }

        public bool ResumeAsync()
        {
            if (!CanResume)
            {
                Tracer.TraceError($"Can't resume task for {_taskProfileName}. State is {TaskState.ToTrace()}");
                return false;
            }
            _taskSession.ResumeTaskAsync(RequestInitiator, new StateChangeRequestCompletionCallback("ResumeAsync"));
            Tracer.TraceInformation($"Resume task for {_taskProfileName} is called");

            return true;
        }

        public bool StopAsync()
        {
            if (!CanStop)
            {
                Tracer.TraceError($"Can't stop task for {_taskProfileName}. State is {TaskState.ToTrace()}");
                return false;
            }
            _taskSession.StopTaskAsync(RequestInitiator, new StateChangeRequestCompletionCallback("StopAsync"));
            Tracer.TraceInformation($"Stop task for {_taskProfileName} is called");

            return true;
        }

        public bool StartAsync()
        {
            if (!IsStartAllowed())
                return false;

            // IsStartAllowed may have just replaced _taskSession, so this reads the field after
            // that check.
            _taskSession.StartTaskAsync(RequestInitiator, new StateChangeRequestCompletionCallback("StartAsync"));
            Tracer.TraceInformation($"Start task for {_taskProfileName} is called");

            return true;
        }

        /// <summary>
        /// Wraps a single edit delegate for TSettings in a change request and defers to the
        /// overload below.
        /// </summary>
        protected bool StartAsync<TSettings>(Action<TSettings> settings)
            where TSettings : EkaStruct
        {
            var settingsChangeRequest = new EkaSettingsChangeRequest<TSettings>();
            settingsChangeRequest.Add(settings);

            return StartAsync(settingsChangeRequest);
        }

        protected bool StartAsync<TSettings>(IConfigurationChangeRequest<TSettings> settingsChangeRequest)
            where TSettings : EkaStruct
        {
            if (!IsStartAllowed())
                return false;

            // The session and id are captured so the start, or the failure report, targets the
            // session whose settings were changed, even if a session change occurs before the
            // callback runs.
            var taskSession = _taskSession;
            var sessionId = _sessionId;
            var modifier = new TaskSettingsModifier<TSettings>(null, taskSession, settingsChangeRequest);
            modifier.Completed += (s, rev) =>
            {
                Tracer.TraceInformation($"Settings applied successfully. Start task for {_taskProfileName} is called.");
                taskSession.StartTaskAsync(RequestInitiator, new StateChangeRequestCompletionCallback("StartAsync"));
            };
            modifier.Failed += (m, rev) =>
            {
                Tracer.TraceError($"Settings could not apply (rev={rev}). {_taskProfileName} start task failed.");
                // The failure is recorded on the current state object itself, and StateChanged is
                // raised directly because assigning that same instance through the setter would be
                // suppressed by its equality check; the sender is the modifier, not this task.
                TaskState.Reason = TaskStateReason.RaiseAnUnexpectedError;
                StateChanged?.Invoke(m, new TaskStateChangedEventArgs(TaskState, sessionId));
            };
            // The start is sent only from Completed, so a failed settings change never starts the
            // task.
            modifier.SendRequest();

            Tracer.TraceInformation($"Update settings for {_taskProfileName} is called");

            // True here means the settings request was sent, not that the task started.
            return true;
        }

        protected TWrapper GetStatisticWrapper<TNativeStatistic, TWrapper>(bool startTimer = true)
            where TWrapper : class, IStatisticWrapper<TNativeStatistic>
        {
            var type = typeof(TNativeStatistic);
            // Wrappers are cached by TNativeStatistic, so asking for the same native type with a
            // different TWrapper fails the guard below instead of creating a second wrapper.
            var wrapper = _statisticWrappers.GetOrAdd(type, CreateStatisticWrapper<TWrapper>);
            var statWrapper = wrapper as TWrapper;
            Guard.IsNotNull(statWrapper, $"wrapper {wrapper} is not {typeof(TWrapper)}");
            // The timer is started on every call that leaves startTimer true, not only when the
            // wrapper is first created.
            if (startTimer)
                statWrapper.StartUpdateTimer();

            return statWrapper;
        }

        protected virtual IStatisticUpdater CreateStatisticWrapper<TWrapper>(Type t)
            where TWrapper : IStatisticUpdater
        {
            var wrapper = _statisticWrapperFactory.CreateStatisticWrapper<TWrapper>(this, _taskProfileName);
            Guard.IsNotNull(wrapper, $"Cannot create statistic wrapper for type {t} (profile {_taskProfileName})");
            // A weak subscription lets the wrapper refresh on state changes without this task
            // keeping it alive; the supplied lambda removes the handler from StateChanged once it
            // is no longer needed.
            StateChanged += WeakEventHandler.Wrap<TaskStateChangedEventArgs>(wrapper.UpdateTimer, a => StateChanged -= a);

            return wrapper;
        }

        /// <summary>
        /// Three outcomes: a session in any state other than never-run or finished refuses; a
        /// missing or finished session is replaced by a forced new one, and failure refuses; a
        /// never-run session is accepted. Example: after a completed run, IsFinished is true, so a
        /// new session is created and the start goes to it.
        /// </summary>
        private bool IsStartAllowed()
        {
            if (TaskSession != null && !CanStart && !IsFinished)
            {
                Tracer.TraceError($"Can't start task for {_taskProfileName}. State is {TaskState.ToTrace()}");
                return false;
            }
            if ((TaskSession == null || IsFinished) &&
                !TryCreateTaskSession(ITaskProfile.SessionCreationDisposition.CreateNewSessionAlways))
            {
                Tracer.TraceError($"Can't start task for {_taskProfileName}. Can't create new session");
                return false;
            }
            return true;
        }

        private void OnTaskStateChanged(ITaskSession session, TaskSessionDescriptor sessionDescriptor, TaskState previousState,
            TaskState currentState, RequestInformation initiator)
        {
            Guard.ArgumentIsNotNull(session);
            Guard.ArgumentIsNotNull(currentState);
            Tracer.TraceInformation($"{_taskProfileName} state changed (sessionId {sessionDescriptor.SessionId}, initiator {initiator.Initiator.InitiatorType}). Prev = {previousState.ToTrace()}, Current = {currentState.ToTrace()}");
            // For a foreign id the event's session becomes current and its state is read fresh
            // through GetState rather than taken from currentState.
            if (sessionDescriptor.SessionId == _sessionId)
                TaskState = currentState;
            else
                OnSessionChanged(session);
        }

        private bool TryCreateTaskSession(ITaskProfile.SessionCreationDisposition creationDisposition)
        {
            ITaskSession taskSession;
            var resultCode = _taskProfile.CreateTaskSession(creationDisposition, null, out taskSession);
            if (resultCode != ResultCode.sOk)
            {
                Tracer.TraceError($"Can't create task session for {_taskProfileName}. Result code {resultCode}");
                return false;
            }
            Tracer.TraceInformation($"Session is created for {_taskProfileName} with {creationDisposition}");
            OnSessionChanged(taskSession);

            return true;
        }

        private void OnSessionChanged(ITaskSession taskSession)
        {
            Guard.ArgumentIsNotNull(taskSession);
            // Session and id are set before TaskState so the StateChanged raised by the setter
            // carries the new id; wrappers are cleared afterwards, and SessionChanged lets
            // subscribers rebind last.
            _taskSession = taskSession;
            _sessionId = taskSession.GetDescriptor().SessionId;
            TaskState = GetState(taskSession);
            Tracer.TraceInformation($"{_taskProfileName} session changed. New id {_sessionId}, new state {TaskState.ToTrace()}");
            _statisticWrappers.Clear();
            SessionChanged?.Invoke();
        }

        private static TaskState GetState(ITaskSession taskSession)
        {
            var taskState = taskSession.GetState(RequestInformation());
            // A null state would break the TaskState setter's guard and every Is* property, so it
            // is rejected here.
            Guard.IsNotNull(taskState, "task state can't be null");
            return taskState;
        }

        private void SubscribeOnTaskStateChangedEvent(TaskStateEvents taskStateEvents)
        {
            // The weak wrapper keeps the event source from holding this task alive and removes the
            // handler from OnTaskStateChangedEvent once it is no longer needed.
            taskStateEvents.OnTaskStateChangedEvent += WeakEventHandler.Wrap<TaskStateEvents.OnTaskStateChangedHandler>(OnTaskStateChanged,
                     handler => taskStateEvents.OnTaskStateChangedEvent -= handler);
        }
    }
}
