using System;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Framework.Threading.Executing
{
    /// <summary>
    /// Runs actions on the thread pool, at most <c>maximumConcurrency</c> at a time, in the order
    /// they were queued.
    /// </summary>
    public sealed class LimitedThreadPoolExecutor : IExecutor
    {
        private readonly TaskFactory _factory;

        public LimitedThreadPoolExecutor(int maximumConcurrency)
        {
            if (maximumConcurrency < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(maximumConcurrency));
            }

            var scheduler = new ConcurrentExclusiveSchedulerPair(TaskScheduler.Default, maximumConcurrency).ConcurrentScheduler;
            _factory = new TaskFactory(CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskContinuationOptions.None, scheduler);
        }

        public void ExecuteSync(Action action, CancellationToken cancellationToken = default) => ExecuteAsync(action, cancellationToken).GetAwaiter().GetResult();

        public TResult ExecuteSync<TResult>(Func<TResult> action, CancellationToken cancellationToken = default) => ExecuteAsync(action, cancellationToken).GetAwaiter().GetResult();

        public Task ExecuteAsync(Action action, CancellationToken cancellationToken = default)
        {
            var task = _factory.StartNew(action, cancellationToken);
            ThreadPoolTaskMonitor.Register(task);
            return task;
        }

        public Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, CancellationToken cancellationToken = default)
        {
            var task = _factory.StartNew(action, cancellationToken);
            ThreadPoolTaskMonitor.Register(task);
            return task;
        }

        public async Task ExecuteAsyncWithDelay(Action action, TimeSpan delay, CancellationToken cancellationToken = default)
        {
            await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
            await ExecuteAsync(action, cancellationToken).ConfigureAwait(false);
        }

        public async Task<TResult> ExecuteAsyncWithDelay<TResult>(Func<TResult> action, TimeSpan delay, CancellationToken cancellationToken = default)
        {
            await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
            return await ExecuteAsync(action, cancellationToken).ConfigureAwait(false);
        }
    }
}
