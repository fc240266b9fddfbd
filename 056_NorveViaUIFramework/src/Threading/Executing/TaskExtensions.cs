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

        /// <inheritdoc cref="ContinueOnUi(Task, Action)"/>
        public static async Task<TResult> ContinueOnUi<T, TResult>(this Task<T> task, Func<T, TResult> continuation, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            var result = await task.ConfigureAwait(false);
            return await Executers.InUiAsync(() => continuation(result), priority).ConfigureAwait(false);
        }
    }
}
