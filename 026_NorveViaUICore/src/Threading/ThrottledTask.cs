/*
 * Wraps a Task so that its continuations run inside a throttler scope: each continuation calls the
 * throttler, runs while the returned IDisposable is held, and disposes it afterwards, even when it
 * throws. Chained tasks share the same throttler, and WaitAll waits on the wrapped tasks.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Threading
{
    public sealed class ThrottledTask
    {
        private Task _nestedTask;
        private readonly Func<IDisposable> _throttler;

        internal ThrottledTask(Task task, Func<IDisposable> throttler)
        {
            Guard.ArgumentIsNotNull(task);
            Guard.ArgumentIsNotNull(throttler);

            this._nestedTask = task;
            this._throttler = throttler;
        }

        public Exception Exception => this._nestedTask.Exception;

        public ThrottledTask ContinueWith(Action<ThrottledTask> continuation, TaskContinuationOptions options = TaskContinuationOptions.None)
        {
            Guard.ArgumentIsNotNull(continuation);

            // The continuation receives this wrapper rather than the nested task, so it can read
            // the antecedent's Exception.
            var task = this._nestedTask.ContinueWith(_ => StartWithThrottle(continuation, this), options);
            return new ThrottledTask(task, this._throttler);
        }

        public static void WaitAll(params ThrottledTask[] tasks)
        {
            Guard.ArgumentIsNotNull(tasks);

            Task.WaitAll(
                tasks
                    .Select(t => t._nestedTask)
                    .ToArray());
        }

        private void StartWithThrottle<T>(Action<T> action, T arg)
        {
            using (this._throttler())
            {
                action(arg);
            }
        }
    }
}
