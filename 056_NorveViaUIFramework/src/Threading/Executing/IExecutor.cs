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
        void ExecuteSync(Action action, CancellationToken cancellationToken);

        TResult ExecuteSync<TResult>(Func<TResult> action, CancellationToken cancellationToken);

        Task ExecuteAsync(Action action, CancellationToken cancellationToken);

        Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, CancellationToken cancellationToken);

        Task ExecuteAsyncWithDelay(Action action, TimeSpan delay, CancellationToken cancellationToken);

        Task<TResult> ExecuteAsyncWithDelay<TResult>(Func<TResult> action, TimeSpan delay, CancellationToken cancellationToken);
    }
}
