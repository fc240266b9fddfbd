using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace NorveVia.UI.Framework.Threading.Executing
{
    /// <summary>
    /// Runs actions on the dispatcher of the current WPF application. Without an application there
    /// is no UI thread: actions then run at once on the calling thread.
    /// </summary>
    public sealed class DispatcherExecutor : IDispatcherExecutor
    {
        private const DispatcherPriority DefaultPriority = DispatcherPriority.Normal;

        public bool IsAvailable => Dispatcher != null;

        public event EventHandler IsAvailableChanged;

        private static Dispatcher Dispatcher
        {
            get
            {
                var dispatcher = Application.Current?.Dispatcher;
                return dispatcher == null || dispatcher.HasShutdownStarted ? null : dispatcher;
            }
        }

        public bool VerifyThread() => Dispatcher?.CheckAccess() ?? false;

        public void ExecuteSync(Action action, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                cancellationToken.ThrowIfCancellationRequested();
                action();
                return;
            }

            dispatcher.Invoke(action, priority, cancellationToken);
        }

        public TResult ExecuteSync<TResult>(Func<TResult> action, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                cancellationToken.ThrowIfCancellationRequested();
                return action();
            }

            return dispatcher.Invoke(action, priority, cancellationToken);
        }

        public Task ExecuteAsync(Action action, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null)
            {
                return RunInline(() => { action(); return true; }, cancellationToken);
            }

            return dispatcher.InvokeAsync(action, priority, cancellationToken).Task;
        }

        public Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null)
            {
                return RunInline(action, cancellationToken);
            }

            return dispatcher.InvokeAsync(action, priority, cancellationToken).Task;
        }

        public async Task ExecuteAsyncWithDelay(Action action, TimeSpan delay, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
            await ExecuteAsync(action, priority, cancellationToken).ConfigureAwait(false);
        }

        public async Task<TResult> ExecuteAsyncWithDelay<TResult>(Func<TResult> action, TimeSpan delay, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
            return await ExecuteAsync(action, priority, cancellationToken).ConfigureAwait(false);
        }

        public void ExecuteSync(Action action, CancellationToken cancellationToken) => ExecuteSync(action, DefaultPriority, cancellationToken);

        public TResult ExecuteSync<TResult>(Func<TResult> action, CancellationToken cancellationToken) => ExecuteSync(action, DefaultPriority, cancellationToken);

        public Task ExecuteAsync(Action action, CancellationToken cancellationToken) => ExecuteAsync(action, DefaultPriority, cancellationToken);

        public Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, CancellationToken cancellationToken) => ExecuteAsync(action, DefaultPriority, cancellationToken);

        public Task ExecuteAsyncWithDelay(Action action, TimeSpan delay, CancellationToken cancellationToken) => ExecuteAsyncWithDelay(action, delay, DefaultPriority, cancellationToken);

        public Task<TResult> ExecuteAsyncWithDelay<TResult>(Func<TResult> action, TimeSpan delay, CancellationToken cancellationToken) => ExecuteAsyncWithDelay(action, delay, DefaultPriority, cancellationToken);

        private static Task<TResult> RunInline<TResult>(Func<TResult> action, CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return Task.FromCanceled<TResult>(cancellationToken);
            }

            try
            {
                return Task.FromResult(action());
            }
            catch (Exception exception)
            {
                return Task.FromException<TResult>(exception);
            }
        }
    }
}
