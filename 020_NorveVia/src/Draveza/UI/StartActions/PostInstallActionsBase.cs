/*
 * Base post-install step whose default RunIfNecessaryAsync returns an already completed task with
 * a true result; derived classes may override it.
 */
using System.Threading.Tasks;
using NorveVia.UI.Core.Threading;

namespace NorveVia.Kis.UI.StartActions
{
    public class PostInstallActionsBase
    {
        public virtual Task RunIfNecessaryAsync()
        {
            var task = new TaskCompletionSource<bool>();
            task.SetResult(true);
            return task.Task;
        }
    }
}
