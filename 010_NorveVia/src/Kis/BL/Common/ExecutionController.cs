using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.BL.Contracts;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Common
{
    /// <summary>
    /// Runs the steps of one scenario: binds each step to itself on its first run, cleans up the
    /// step that is left, and ends the scenario once by completion or cancellation. Holds the
    /// scenario's execution contexts, looked up by type.
    /// </summary>
    internal sealed class ExecutionController : IExecutionController
    {
        public event Action OnComplete = delegate { };

        public event Action OnCancel = delegate { };

        public object SyncRoot { get; } = new object();

        public void RegisterExecutionContext<TContext>(TContext context) where TContext : class
        {
            Guard.ArgumentIsNotNull(context, nameof(context));
            lock (SyncRoot)
            {
                _contexts.Add(context);
            }
        }

        /// <summary>
        /// The context registered last that is a TContext wins.
        /// </summary>
        /// <summary>
        /// Drops every registered context of that type (a declined migration drops its context).
        /// </summary>
        public void RemoveExecutionContext<TContext>() where TContext : class
        {
            lock (SyncRoot)
            {
                _contexts.RemoveAll(c => c is TContext);
            }
        }

        public bool TryGetExecutionContext<TContext>(out TContext context) where TContext : class
        {
            lock (SyncRoot)
            {
                context = _contexts.OfType<TContext>().LastOrDefault();
                return context != null;
            }
        }

        public void ExecuteStep(IScenarioStep step)
        {
            Guard.ArgumentIsNotNull(step, nameof(step));
            Execute(step, step.Execute);
        }

        public void ExecuteStep<TArg>(IScenarioStep<TArg> step, TArg argument)
        {
            Guard.ArgumentIsNotNull(step, nameof(step));
            Execute(step, () => step.Execute(argument));
        }

        /// <summary>
        /// Asks the current step to show itself again; false once the scenario has ended.
        /// </summary>
        public bool Restore()
        {
            lock (SyncRoot)
            {
                return !_isFinished && _currentStep != null && _currentStep.Restore();
            }
        }

        public bool Complete() => Finish(isCancel: false);

        public bool Cancel() => Finish(isCancel: true);

        /// <summary>
        /// Runs the action on each step this scenario has run, in the order they first ran.
        /// </summary>
        public void ApplyActionToEachStep(Action<IExecutionContextBoundObject> action)
        {
            Guard.ArgumentIsNotNull(action, nameof(action));
            lock (SyncRoot)
            {
                foreach (var step in _steps.ToList())
                {
                    action(step);
                }
            }
        }

        private void Execute(IExecutionContextBoundObject step, Action execute)
        {
            lock (SyncRoot)
            {
                if (_isFinished)
                {
                    ContextBoundStep.Trace.TraceWarning($"Scenario has ended, step {step} is not run");
                    return;
                }

                if (!_steps.Contains(step))
                {
                    step.Initialize(this);
                    _steps.Add(step);
                }

                if (!ReferenceEquals(_currentStep, step))
                {
                    _currentStep?.Cleanup();
                    _currentStep = step;
                    ContextBoundStep.Trace.TraceInformation($"Transition to {step}");
                    step.OnTransitioned();
                }

                execute();
            }
        }

        private bool Finish(bool isCancel)
        {
            lock (SyncRoot)
            {
                if (_isFinished)
                {
                    return false;
                }

                _isFinished = true;
                if (isCancel)
                {
                    _currentStep?.OnCancelled();
                }

                _currentStep?.Cleanup();
                _currentStep = null;
                foreach (var step in _steps)
                {
                    step.Dispose();
                }
            }

            // Raised outside the lock: the handlers take their owner's lock.
            if (isCancel)
            {
                OnCancel();
            }
            else
            {
                OnComplete();
            }

            return true;
        }

        private readonly List<object> _contexts = new();
        private readonly List<IExecutionContextBoundObject> _steps = new();
        private IExecutionContextBoundObject _currentStep;
        private bool _isFinished;
    }
}
