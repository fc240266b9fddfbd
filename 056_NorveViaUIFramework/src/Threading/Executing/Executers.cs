using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace NorveVia.UI.Framework.Threading.Executing
{
    /// <summary>
    /// Shortcuts for running actions on the UI thread (through <see cref="DispatcherExecutor"/>) and
    /// on the thread pool.
    /// </summary>
    public static class Executers
    {
        private static readonly IDispatcherExecutor _dispatcherExecutor = new DispatcherExecutor();

        public static IDispatcherExecutor DispatcherExecutor => _dispatcherExecutor;

        #region UI thread, asynchronously

        public static Task InUiAsync(Action action, DispatcherPriority? priority = null, TimeSpan? delay = null, CancellationToken? cancellationToken = null)
        {
            var token = cancellationToken ?? CancellationToken.None;
            var dispatcherPriority = priority ?? DispatcherPriority.Normal;
            return delay.HasValue
                ? _dispatcherExecutor.ExecuteAsyncWithDelay(action, delay.Value, dispatcherPriority, token)
                : _dispatcherExecutor.ExecuteAsync(action, dispatcherPriority, token);
        }

        public static Task<TResult> InUiAsync<TResult>(Func<TResult> action, DispatcherPriority? priority = null, TimeSpan? delay = null, CancellationToken? cancellationToken = null)
        {
            var token = cancellationToken ?? CancellationToken.None;
            var dispatcherPriority = priority ?? DispatcherPriority.Normal;
            return delay.HasValue
                ? _dispatcherExecutor.ExecuteAsyncWithDelay(action, delay.Value, dispatcherPriority, token)
                : _dispatcherExecutor.ExecuteAsync(action, dispatcherPriority, token);
        }

        public static Task ExecuteInUiThreadAsync(Action action, DispatcherPriority? priority = null) => InUiAsync(action, priority);

        public static Task<TResult> ExecuteInUiThreadAsync<TResult>(Func<TResult> action, DispatcherPriority? priority = null) => InUiAsync(action, priority);

        #endregion

        #region UI thread, synchronously

        public static void InUiSync(Action action, DispatcherPriority? priority = null, CancellationToken? cancellationToken = null)
        {
            _dispatcherExecutor.ExecuteSync(action, priority ?? DispatcherPriority.Normal, cancellationToken ?? CancellationToken.None);
        }

        public static TResult InUiSync<TResult>(Func<TResult> action, DispatcherPriority? priority = null, CancellationToken? cancellationToken = null)
        {
            return _dispatcherExecutor.ExecuteSync(action, priority ?? DispatcherPriority.Normal, cancellationToken ?? CancellationToken.None);
        }

        /// <summary>
        /// Runs the action at once when the caller is on the UI thread (or there is none), else queues
        /// it to the UI thread without waiting.
        /// </summary>
        public static Task InUiSyncOrAsync(Action action, DispatcherPriority? priority = null)
        {
            if (!_dispatcherExecutor.IsAvailable || _dispatcherExecutor.VerifyThread())
            {
                action();
                return Task.CompletedTask;
            }

            return InUiAsync(action, priority);
        }

        /// <summary>
        /// Runs the action on the UI thread and waits for it when sync is true, else queues it there
        /// without waiting.
        /// </summary>
        public static Task InUiSyncOrAsync(Action action, bool sync, DispatcherPriority? priority, CancellationToken? cancellationToken)
        {
            if (sync)
            {
                InUiSync(action, priority, cancellationToken);
                return Task.CompletedTask;
            }

            return InUiAsync(action, priority, null, cancellationToken);
        }

        #endregion

        #region Thread pool

        public static Task InTpAsync(Action action, TimeSpan? delay = null, CancellationToken? cancellationToken = null)
        {
            var token = cancellationToken ?? CancellationToken.None;
            if (!delay.HasValue)
            {
                return Register(Task.Run(action, token));
            }

            return Register(Task.Delay(delay.Value, token).ContinueWith(_ => action(), token, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default));
        }

        public static Task<TResult> InTpAsync<TResult>(Func<TResult> action, TimeSpan? delay = null, CancellationToken? cancellationToken = null)
        {
            var token = cancellationToken ?? CancellationToken.None;
            if (!delay.HasValue)
            {
                return Register(Task.Run(action, token));
            }

            return Register(Task.Delay(delay.Value, token).ContinueWith(_ => action(), token, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default));
        }

        private static T Register<T>(T task) where T : Task
        {
            ThreadPoolTaskMonitor.Register(task);
            return task;
        }

        #endregion
    }
}
