using System;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Framework.Threading.Executing
{
    /// <summary>
    /// Runs actions on the threads it stands for.
    /// </summary>
    public interface IExecutor
    {
        void ExecuteSync(Action action, CancellationToken cancellationToken = default);

        TResult ExecuteSync<TResult>(Func<TResult> action, CancellationToken cancellationToken = default);

        Task ExecuteAsync(Action action, CancellationToken cancellationToken = default);

        Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, CancellationToken cancellationToken = default);

        Task ExecuteAsyncWithDelay(Action action, TimeSpan delay, CancellationToken cancellationToken = default);

        Task<TResult> ExecuteAsyncWithDelay<TResult>(Func<TResult> action, TimeSpan delay, CancellationToken cancellationToken = default);
    }
}
