using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace NorveVia.UI.Framework.Threading.Executing
{
    /// <summary>
    /// Runs actions on the UI dispatcher's thread, at a dispatcher priority.
    /// </summary>
    public interface IDispatcherExecutor : IExecutor
    {
        /// <summary>
        /// Whether there is a dispatcher to run actions on.
        /// </summary>
        bool IsAvailable { get; }

        event EventHandler IsAvailableChanged;

        /// <summary>
        /// Whether the caller is on the dispatcher's thread.
        /// </summary>
        bool VerifyThread();

        void ExecuteSync(Action action, DispatcherPriority priority, CancellationToken cancellationToken);

        TResult ExecuteSync<TResult>(Func<TResult> action, DispatcherPriority priority, CancellationToken cancellationToken);

        Task ExecuteAsync(Action action, DispatcherPriority priority, CancellationToken cancellationToken);

        Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, DispatcherPriority priority, CancellationToken cancellationToken);

        Task ExecuteAsyncWithDelay(Action action, TimeSpan delay, DispatcherPriority priority, CancellationToken cancellationToken);

        Task<TResult> ExecuteAsyncWithDelay<TResult>(Func<TResult> action, TimeSpan delay, DispatcherPriority priority, CancellationToken cancellationToken);
    }
}
