/*
 * Dispatches enum state notifications from a native handler to an observer that may attach later.
 * Each state is first mapped to an action through IgnoreState or MapStateToHandler. OnStateChanged
 * looks up that action and chains it as a continuation on the current WaitObserverTask, which
 * completes when AttachObserver supplies the observer. Continuations run through a scheduler built
 * with a limit of 1 and then hand the action to Executers.InUiAsync. DetachObserver marks the
 * current wait object stale and starts a fresh one, so notifications queued before a detach never
 * reach an observer attached afterwards.
 */
namespace NorveVia.Kis.UI.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.ThirdParty.Threading;
    using NorveVia.UI.Framework.Threading.Executing;

    public abstract class BaseStateChangeCallback<TObserver, THandler, TState> : IUnknownInterface
        where TObserver : class
        where THandler : class, IUnknownInterface
        where TState : struct, Enum
    {
        /// <summary>
        /// Filled by the mapping methods; Dictionary.Add throws on a second entry for the same
        /// state, so each state can be mapped or ignored only once.
        /// </summary>
        private readonly Dictionary<TState, Action<TObserver, THandler>> _stateHandlers = new Dictionary<TState, Action<TObserver, THandler>>();
        /// <summary>
        /// Replaced on every detach; OnStateChanged captures the instance current at call time, so
        /// each notification stays bound to one attach cycle.
        /// </summary>
        private WaitObserverTask _waitObserverTask = new WaitObserverTask();
        private readonly LimitedTaskScheduler _exclusiveSheduller = new LimitedTaskScheduler(1);
        protected ComponentTracer Trace = ComponentTracer.Get("StateChangeCallback");

        public void AttachObserver(TObserver observer)
        {
            Guard.ArgumentIsNotNull(observer);
            Trace.TraceInformation($"Attached observer: {observer}");
            // SetResult on a TaskCompletionSource throws if the task is already completed, so a
            // second attach needs a DetachObserver in between; completing releases every
            // continuation queued while no observer was attached.
            _waitObserverTask.SetResult(observer);
        }

        public void DetachObserver(TObserver observer)
        {
            Trace.TraceInformation($"Detached observer: {observer}");
            var oldWaitObserverTask = _waitObserverTask;
            if (oldWaitObserverTask != null)
            {
                // Continuations already chained on the old task check this flag and skip their
                // action, even if that task completes later.
                oldWaitObserverTask.IsActual = false;
            }
            _waitObserverTask = new WaitObserverTask();
        }

        public virtual bool OnStateChanged(TState state, THandler handler)
        {
            Trace.TraceInformation($"State changed to {state}");
            // An unmapped state fails this assertion; TraceMissedStates lists states that have no
            // mapping.
            Guard.Assert(_stateHandlers.TryGetValue(state, out var observerAction), $"{state} is not mapped to any action");
            var waitObserverTask = _waitObserverTask;
            // If no observer is attached yet, the continuation waits until AttachObserver
            // completes the task; otherwise it is scheduled at once.
            waitObserverTask.ContinueWith(t => Executers.InUiAsync(() =>
            {
                if (waitObserverTask.IsActual)
                {
                    observerAction(t.Result, handler);
                }
            }), _exclusiveSheduller);
            // Returns true before the action has run, because dispatch is asynchronous.
            return true;
        }

        /// <summary>
        /// Covers only the current attach cycle: after DetachObserver it is false until the next
        /// AttachObserver.
        /// </summary>
        public bool IsObserverAttached => _waitObserverTask.IsCompleted;

        protected virtual void BeforeObserverCall(TState state, THandler handler) { }

        protected void IgnoreState(TState state)
        {
            _stateHandlers.Add(state, (observer, handler) => Trace.TraceInformation($"Ignore {state} state"));
        }

        protected void MapStateToHandler(TState state, Action<TObserver> callback)
        {
            _stateHandlers.Add(state, (observer, handler) =>
            {
                Trace.TraceInformation($"Calling observer for {state} state");
                BeforeObserverCall(state, handler);
                callback(observer);
            });
        }

        protected void MapStateToHandler<T>(TState state, Action<TObserver, T> callback)
            where T : class, IUnknownInterface
        {
            _stateHandlers.Add(state, (observer, sourceHandler) =>
            {
                // Checked again at run time because the observer may have been detached between
                // queuing and execution, and the fresh wait object created by a detach is
                // incomplete.
                if (!IsObserverAttached)
                {
                    Trace.TraceInformation($"Skip calling observer with {typeof(T).Name} for {state} state since observer is not attached");
                    return;
                }

                Trace.TraceInformation($"Calling observer with {typeof(T).Name} for {state} state");
                BeforeObserverCall(state, sourceHandler);

                var handler = sourceHandler.QueryInterface<T>();
                Guard.IsNotNull(handler, "handler must be not null.");

                callback(observer, handler);
            });
        }

        protected void TraceMissedStates()
        {
            // Example: with enum members A, B and C and only A and C mapped, B is logged as a
            // state without dispatcher.
            var notUsedStates = EnumOperations.GetMembers<TState>().Except(_stateHandlers.Keys).ToArray();

            if (notUsedStates.Any())
            {
                Trace.TraceError($"States without dispatcher: {string.Join(",", notUsedStates)}");
            }
        }

        private class WaitObserverTask
        {
            private TaskCompletionSource<TObserver> _waitObserverTask = new TaskCompletionSource<TObserver>();

            public bool IsCompleted => _waitObserverTask.Task.IsCompleted;

            public void SetResult(TObserver observer) => _waitObserverTask.SetResult(observer);
            public void ContinueWith(Action<Task<TObserver>> continuationAction, TaskScheduler scheduler) =>
                _waitObserverTask.Task.ContinueWith(continuationAction, scheduler);

            public bool IsActual { get; set; } = true;
        }

        /// <summary>
        /// Explicit implementation: querying this object for any interface through
        /// IUnknownInterface throws.
        /// </summary>
        T IUnknownInterface.QueryInterface<T>()
            => throw new NotSupportedException();
    }
}
