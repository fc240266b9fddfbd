using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Framework.Eka.Utility
{
    /// <summary>
    /// Runs the enqueued actions one at a time on the given executor, in the order they were
    /// enqueued. An action enqueued while others wait runs after them, never beside them.
    /// </summary>
    public sealed class ActionQueue
    {
        private readonly IExecutor _executor;
        private readonly Queue<Action> _actions = new Queue<Action>();
        private bool _isRunning;

        public ActionQueue(IExecutor executor)
        {
            _executor = executor ?? throw new ArgumentNullException(nameof(executor));
        }

        public void Enqueue(Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));

            lock (_actions)
            {
                _actions.Enqueue(action);
                if (_isRunning)
                    return;
                _isRunning = true;
            }

            _executor.ExecuteAsync(RunPending);
        }

        private void RunPending()
        {
            while (true)
            {
                Action next;
                lock (_actions)
                {
                    if (_actions.Count == 0)
                    {
                        _isRunning = false;
                        return;
                    }
                    next = _actions.Dequeue();
                }

                try
                {
                    next();
                }
                catch
                {
                    // A failing action ends this run; the ones behind it still run, in a new one.
                    bool more;
                    lock (_actions)
                    {
                        more = _actions.Count > 0;
                        _isRunning = more;
                    }
                    if (more)
                        _executor.ExecuteAsync(RunPending);
                    throw;
                }
            }
        }
    }
}
