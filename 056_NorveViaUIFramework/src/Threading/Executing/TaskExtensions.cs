using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace NorveVia.UI.Framework.Threading.Executing
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Runs the continuation on the UI thread after the task has completed successfully. A failed
        /// or cancelled task skips it and passes its state to the returned task.
        /// </summary>
        public static async Task ContinueOnUi(this Task task, Action continuation, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            await task.ConfigureAwait(false);
            await Executers.InUiAsync(continuation, priority).ConfigureAwait(false);
        }

        /// <inheritdoc cref="ContinueOnUi(Task, Action)"/>
        public static async Task ContinueOnUi<T>(this Task<T> task, Action<T> continuation, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            var result = await task.ConfigureAwait(false);
            await Executers.InUiAsync(() => continuation(result), priority).ConfigureAwait(false);
        }

        /// <summary>
        /// As <see cref="ContinueOnUi{T}(Task{T}, Action{T}, DispatcherPriority)"/>; with
        /// <paramref name="observeFault"/> set, a fault of the task or of the continuation is traced and
        /// the returned task completes, for callers that do not wait for it.
        /// </summary>
        public static Task ContinueOnUi<T>(this Task<T> task, Action<T> continuation, DispatcherPriority priority, bool observeFault) =>
            TraceFaultIf(task.ContinueOnUi(continuation, priority), observeFault);

        /// <inheritdoc cref="ContinueOnUi{T}(Task{T}, Action{T}, DispatcherPriority, bool)"/>
        public static Task ContinueOnUi<T>(this Task<T> task, Action<T> continuation, bool logError) =>
            task.ContinueOnUi(continuation, DispatcherPriority.Normal, logError);

        /// <inheritdoc cref="ContinueOnUi(Task, Action)"/>
        public static async Task<TResult> ContinueOnUi<T, TResult>(this Task<T> task, Func<T, TResult> continuation, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            var result = await task.ConfigureAwait(false);
            return await Executers.InUiAsync(() => continuation(result), priority).ConfigureAwait(false);
        }

        /// <inheritdoc cref="ContinueOnUi{T}(Task{T}, Action{T}, DispatcherPriority, bool)"/>
        public static Task ContinueOnUi(this Task task, Action continuation, DispatcherPriority priority, bool observeFault) =>
            TraceFaultIf(task.ContinueOnUi(continuation, priority), observeFault);

        private static async Task TraceFaultIf(Task continued, bool observeFault)
        {
            try
            {
                await continued.ConfigureAwait(false);
            }
            catch (Exception e) when (observeFault)
            {
                Log.ComponentTracer.Get(nameof(TaskExtensions)).TraceError($"The continuation on the UI thread failed: {e}");
            }
        }
    }
}
