using System;
using System.Collections.Generic;
using System.Threading;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Base of the startup stages: runs the stage's work once, then marks it completed and runs the
    /// actions that were waiting for it.
    /// </summary>
    public abstract class BaseInitializationStage : IInitializationStage
    {
        private readonly object _sync = new object();
        private readonly List<Action> _continuations = new List<Action>();
        private readonly ManualResetEventSlim _completed = new ManualResetEventSlim(false);
        private readonly ManualResetEventSlim _continuationsCompleted = new ManualResetEventSlim(false);

        public bool IsCompleted => _completed.IsSet;

        /// <summary>
        /// Runs the action once the stage has completed: at once, on this thread, when it already
        /// has.
        /// </summary>
        public void ContinueWith(Action action)
        {
            lock (_sync)
            {
                if (!_completed.IsSet)
                {
                    _continuations.Add(action);
                    return;
                }
            }

            action();
        }

        public void WaitCompletion(bool withContinuations)
        {
            _completed.Wait();
            if (withContinuations)
                _continuationsCompleted.Wait();
        }

        void IInitializationStage.Run(IUnityContainer container)
        {
            try
            {
                BootstrapperTrace.DoAndTraceExecutionTime(() => Run(container), GetType().Name);
            }
            finally
            {
                Complete();
            }
        }

        protected abstract void Run(IUnityContainer container);

        private void Complete()
        {
            Action[] continuations;
            lock (_sync)
            {
                _completed.Set();
                continuations = _continuations.ToArray();
                _continuations.Clear();
            }

            try
            {
                foreach (var continuation in continuations)
                    continuation();
            }
            finally
            {
                _continuationsCompleted.Set();
            }
        }
    }
}
