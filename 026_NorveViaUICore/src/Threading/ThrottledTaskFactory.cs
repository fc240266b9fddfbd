/*
 * Starts actions as tasks wrapped in ThrottledTask, running each inside a scope obtained from the
 * throttler and disposed when the action finishes or throws. The same throttler is passed to the
 * tasks, so their continuations are throttled too.
 */
using System;
using System.Threading.Tasks;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Threading
{
    public sealed class ThrottledTaskFactory
    {
        private readonly Func<IDisposable> _throttler;

        public ThrottledTaskFactory(Func<IDisposable> throttler)
        {
            Guard.ArgumentIsNotNull(throttler);

            this._throttler = throttler;
        }

        public ThrottledTask StartNew(Action action, TaskCreationOptions options = TaskCreationOptions.None, System.Threading.CancellationToken cancellationToken = default)
        {
            Guard.ArgumentIsNotNull(action);

            // Uses TaskScheduler.Current, which inside a task running on another scheduler is that
            // scheduler, not the thread pool.
            var task = Task.Factory.StartNew(() => StartWithThrottle(action), cancellationToken, options, TaskScheduler.Current);
            return new ThrottledTask(task, this._throttler);
        }

        public void StartSynchronously(Action action)
        {
            Guard.ArgumentIsNotNull(action);

            // Runs on the calling thread and still goes through the throttler. Exceptions are
            // thrown to the caller.
            var task = new Task(() => StartWithThrottle(action));

            task.RunSynchronously();
            // GetResult rethrows the original exception rather than wrapping it in an
            // AggregateException.
            task.GetAwaiter().GetResult();
        }

        private void StartWithThrottle(Action action)
        {
            using (this._throttler())
            {
                action();
            }
        }
    }
}
